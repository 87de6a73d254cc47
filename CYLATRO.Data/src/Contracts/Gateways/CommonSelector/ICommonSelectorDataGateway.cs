/*
 * Declares the reads behind shared selection lists. Most take no argument and return every
 * available value of one kind, such as Versandart, Zahlungsart, Firma, Shop or Warenlager, and one
 * returns the single StandardSprache. Three take a List<SpracheKey>, for Merkmal and Attribut
 * search entries and VerkaufsEinheiten.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.ArtikelVerwaltung;
using CYLATRO.Data.Contracts.TransferObjects.CommonSelectors;

namespace CYLATRO.Data.Contracts.Gateways.CommonSelector
{
    public interface ICommonSelectorDataGateway
    {
        IEnumerable<VersandartDto> GetAvailableVersandarten();

        IEnumerable<ZahlungsartDto> GetAvailableZahlungsarten();

        IEnumerable<FirmaDto> GetAvailableFirmen();

        IEnumerable<VertreterDto> GetAvailableVertreter();

        IEnumerable<RueckhaltegrundDto> GetAvailableRueckhaltegruende();

        /// <summary>
        /// Returns AttributSearchDto like GetAvailableArtikelAttribute, but takes no languages.
        /// </summary>
        IEnumerable<AttributSearchDto> GetAvailableArtikelEigeneFelder();

        SpracheDto GetStandardSprache();

        List<ShopDto> GetAvailableShops();

        IEnumerable<KundenGruppeDto> GetAvailableKundenGruppen();

        IEnumerable<LieferantDto> GetAvailableLieferanten();

        IEnumerable<PlattformDto> GetAvailablePlattformen();

        IEnumerable<WarenlagerDto> GetAvailableWarenlager();

        IEnumerable<MerkmalSearchDto> GetAllMerkmalSearchEntries(List<SpracheKey> sprachen);

        IEnumerable<AttributSearchDto> GetAvailableArtikelAttribute(List<SpracheKey> sprachen);

        IEnumerable<SpracheDto> GetAvailableSprachen();

        List<VerkaufsEinheitDto> GetVerkaufsEinheiten(List<SpracheKey> sprachen);
    }
}
