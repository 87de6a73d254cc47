using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Allgemein
{
    /// <summary>
    /// Whether an article may be sold beyond its stock on one platform (of an online shop: the shop's key).
    /// </summary>
    public interface IArtikelPlattformUeberverkauf
    {
        PlattformKey PlattformKey { get; }

        /// <summary>The online shop; none for a platform that is no shop.</summary>
        ShopKey ShopKey { get; }

        /// <summary>The platform's (or shop's) name.</summary>
        string Name { get; }

        bool UeberverkaufMoeglich { get; set; }
    }
}
