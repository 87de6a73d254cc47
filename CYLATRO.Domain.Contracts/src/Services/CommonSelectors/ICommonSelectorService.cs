/*
 * Lookup lists for selector controls: languages, shops, customer groups, suppliers, platforms,
 * shipping methods, warehouses, payment methods, companies, representatives, hold reasons, feature
 * search entries, and article attributes or custom fields.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.TransferObjects.CommonSelectors;

namespace CYLATRO.Domain.Contracts.Services.CommonSelectors
{
    public interface ICommonSelectorService : IDomainService
    {
        /// <summary>
        /// Languages come in four views: one globally valid language, the standard language, active
        /// languages, and all available ones.
        /// </summary>
        SpracheDto GetGlobalValidSprache();

        SpracheDto GetStandardSprache();

        List<SpracheDto> GetAktiveSprachen();

        List<SpracheDto> GetAvailableSprachen();

        /// <summary>
        /// Language and shop lists come back as List, the rest as IEnumerable.
        /// </summary>
        List<ShopDto> GetAvailableShops();
        
        IEnumerable<KundenGruppeDto> GetAvailableKundenGruppen();

        IEnumerable<LieferantDto> GetAvailableLieferanten();

        IEnumerable<PlattformDto> GetAvailablePlattformen();

        IEnumerable<VersandartDto> GetAvailableVersandarten();

        IEnumerable<WarenlagerDto> GetAvailableWarenlager();

        IEnumerable<ZahlungsartDto> GetAvailableZahlungsarten();

        IEnumerable<FirmaDto> GetAvailableFirmen();

        IEnumerable<VertreterDto> GetAvailableVertreter();
        
        IEnumerable<RueckhaltegrundDto> GetAvailableRueckhaltegruende();

        IEnumerable<MerkmalSearchDto> GetAllMerkmalSearchEntries();

        IEnumerable<AttributSearchDto> GetAvailableArtikelAttribute();

        IEnumerable<AttributSearchDto> GetAvailableArtikelEigeneFelder();
    }
}
