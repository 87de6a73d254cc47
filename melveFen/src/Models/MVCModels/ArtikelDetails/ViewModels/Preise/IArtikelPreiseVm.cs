using CYLATRO.Data.Contracts.Keys;

namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Preise
{
    /// <summary>
    /// The prices of an article for one shop and customer group: a single price and its tiers.
    /// </summary>
    public interface IArtikelPreiseVm
    {
        ShopKey ShopKey { get; }
        KundenGruppeKey KundenGruppeKey { get; }

        /// <summary>
        /// The tier that applies to the given amount, or null where none does.
        /// </summary>
        IArtikelPreisVm GetRelevantStaffel(decimal anzahl);
    }
}
