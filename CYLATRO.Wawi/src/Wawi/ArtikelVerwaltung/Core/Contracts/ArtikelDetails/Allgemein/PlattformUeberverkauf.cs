using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Allgemein
{
    /// <summary>
    /// Whether an article may be sold beyond its stock on a sales platform (and shop). No file names the type: chosen
    /// for its callers' members (the connector sync, the overselling workflow action).
    /// </summary>
    public class PlattformUeberverkauf : IArtikelPlattformUeberverkauf
    {
        public PlattformKey PlattformKey { get; set; }

        /// <summary>The shop of the platform; null for a platform without shops.</summary>
        public ShopKey ShopKey { get; set; }

        /// <summary>The platform's (or shop's) name.</summary>
        public string Name { get; set; }

        public bool UeberverkaufMoeglich { get; set; }
    }
}
