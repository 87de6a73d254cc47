using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Marketplace.Scx.Types.Keys;

namespace CYLATRO.Wawi.CoreConnector.Contracts.Artikel
{
    /// <summary>
    /// Opens the article details from outside the article list.
    /// </summary>
    public interface IArtikelDetailsCoreConnector
    {
        /// <summary>Opens the article's details on its sales channels' tab, for the further channels' shop given; true when they were saved.</summary>
        bool OpenArtikelDetailsInTabVerkaufskanaele(ArtikelKey artikelKey, ScxShopKey scxShopKey);
    }
}
