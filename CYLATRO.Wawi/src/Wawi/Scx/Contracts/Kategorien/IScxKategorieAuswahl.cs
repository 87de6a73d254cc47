using CYLATRO.Wawi.Marketplace.Scx.Types.Keys;

namespace CYLATRO.Wawi.Scx.Contracts.Kategorien
{
    /// <summary>
    /// The category that <see cref="IVerkaufskanalKategorieSelectorService"/> gives back.
    /// </summary>
    public interface IScxKategorieAuswahl
    {
        ScxCategoryKey ScxCategoryKey { get; }
    }
}
