namespace prireTec.classes.Models.Shop
{
    /// <summary>
    /// Die Shops. Die Variationskombinationen reichen es nur weiter; keiner ihrer Aufrufer ruft ein Mitglied.
    /// </summary>
    public interface IShopRepository
    {
    }
}
