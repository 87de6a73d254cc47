namespace prireTec.classes.Models.Shop
{
    /// <summary>
    /// Eine Kundengruppe in einem Shop. Die Variationskombinationen reichen die Liste nur weiter; keiner ihrer Aufrufer liest
    /// ein Mitglied.
    /// </summary>
    public interface IShopKundenGruppe
    {
    }
}
