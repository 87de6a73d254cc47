using CYLATRO.Wawi.Marketplace.Scx.Types.Keys;

namespace CYLATRO.Wawi.Scx.Contracts.Kategorien
{
    /// <summary>
    /// Lets the user pick a category of a further channel's shop.
    /// </summary>
    public interface IVerkaufskanalKategorieSelectorService
    {
        /// <summary>
        /// The category picked for the shop's channel.
        /// </summary>
        IScxKategorieAuswahl SelectScxCategory(ScxShopKey scxShopKey);
    }
}
