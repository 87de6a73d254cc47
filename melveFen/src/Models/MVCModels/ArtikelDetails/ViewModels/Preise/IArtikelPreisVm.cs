namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Preise
{
    /// <summary>
    /// One price of an article: the single price or a tier.
    /// </summary>
    public interface IArtikelPreisVm
    {
        /// <summary>
        /// The net price before any customer discount.
        /// </summary>
        double RabattfreierNettoPreis { get; }
    }
}
