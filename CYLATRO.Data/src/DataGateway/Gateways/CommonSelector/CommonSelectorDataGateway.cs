/*
 * Fills the selector lists with single read-only queries; most sort by name, and several offer
 * only active rows. The language queries share SpracheSql. The queries that take a list of
 * languages give one row per entry and language.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.Gateways.CommonSelector;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.ArtikelVerwaltung;
using CYLATRO.Data.Contracts.TransferObjects.CommonSelectors;
using CYLATRO.Database;

namespace CYLATRO.Data.DataGateway.Gateways.CommonSelector
{
    /// <summary>
    /// The lists that the selectors offer: languages (tSpracheUsed), shops (tShop), warehouses (tWarenLager),
    /// suppliers (tLieferant), customer groups, platforms, companies, shipping and payment methods, units, attributes.
    /// </summary>
    public class CommonSelectorDataGateway : DataGatewayBase, ICommonSelectorDataGateway
    {
        /// <summary>
        /// The string has no trailing space, so the callers' suffixes start with one.
        /// </summary>
        private const string SpracheSql = "SELECT kSprache AS SpracheKey, cNameDeu AS SpracheBezeichnung FROM dbo.tSpracheUsed";

        public CommonSelectorDataGateway(Func<IDatabaseConnection> connectionFactory)
            : base(connectionFactory)
        {
        }

        /// <summary>
        /// Lists only shipping methods marked active (cAktiv = 'Y').
        /// </summary>
        public IEnumerable<VersandartDto> GetAvailableVersandarten() =>
            Query<VersandartDto>("SELECT kVersandArt, cName FROM dbo.tVersandArt WHERE cAktiv = 'Y' ORDER BY cName");

        public IEnumerable<ZahlungsartDto> GetAvailableZahlungsarten() =>
            Query<ZahlungsartDto>("SELECT kZahlungsart, cName FROM dbo.tZahlungsart ORDER BY cName");

        public IEnumerable<FirmaDto> GetAvailableFirmen() =>
            Query<FirmaDto>("SELECT kFirma, cName FROM dbo.tFirma ORDER BY cName");

        public IEnumerable<VertreterDto> GetAvailableVertreter() =>
            Query<VertreterDto>("SELECT kVertreter, cName FROM dbo.tVertreter ORDER BY cName");

        public IEnumerable<RueckhaltegrundDto> GetAvailableRueckhaltegruende() =>
            Query<RueckhaltegrundDto>("SELECT kRueckhaltegrund, cName FROM dbo.tRueckhaltegrund ORDER BY cName");

        /// <summary>
        /// Own fields are the attributes with nIstFreifeld = 1, named from tAttribut itself.
        /// GetAvailableArtikelAttribute takes the other attributes, with their names per language.
        /// </summary>
        public IEnumerable<AttributSearchDto> GetAvailableArtikelEigeneFelder() =>
            Query<AttributSearchDto>("SELECT kAttribut, cName FROM dbo.tAttribut WHERE nIstFreifeld = 1 ORDER BY nSortierung");

        /// <summary>The language marked standard (nStandard = 1).</summary>
        public SpracheDto GetStandardSprache() =>
            Query<SpracheDto>(SpracheSql + " WHERE nStandard = 1").FirstOrDefault();

        /// <summary>
        /// Lists only shops with nAktiv = 1.
        /// </summary>
        public List<ShopDto> GetAvailableShops() =>
            Query<ShopDto>("SELECT kShop AS ShopKey, cName AS Name, nTyp AS ShopTyp, cServerWeb AS WebserverUrl FROM dbo.tShop WHERE nAktiv = 1 ORDER BY cName");

        public IEnumerable<KundenGruppeDto> GetAvailableKundenGruppen() =>
            Query<KundenGruppeDto>("SELECT kKundenGruppe, cName FROM dbo.tKundenGruppe ORDER BY cName");

        public IEnumerable<LieferantDto> GetAvailableLieferanten() =>
            Query<LieferantDto>("SELECT kLieferant AS LieferantKey, cFirma AS Firma FROM dbo.tLieferant ORDER BY cFirma");

        public IEnumerable<PlattformDto> GetAvailablePlattformen() =>
            Query<PlattformDto>("SELECT nPlattform, cName FROM dbo.tPlattform ORDER BY cName");

        /// <summary>Each active warehouse with its fulfilment kind (nFulfillment), bin management and delivery pair.</summary>
        public IEnumerable<WarenlagerDto> GetAvailableWarenlager() =>
            Query<WarenlagerDto>(@"SELECT kWarenLager AS WarenlagerKey, nFulfillment AS FulfillmentTyp,
    CAST(CASE WHEN nLagerplatzVerwaltung = 1 THEN 1 ELSE 0 END AS BIT) AS UseLagerplatzVerwaltung,
    kQuellLager AS QuelllagerKey, kZielLager AS ZiellagerKey
FROM dbo.tWarenLager WHERE nAktiv = 1 ORDER BY cName");

        /// <summary>
        /// Gives one row per feature and language, so with two languages a feature can appear
        /// twice.
        /// </summary>
        public IEnumerable<MerkmalSearchDto> GetAllMerkmalSearchEntries(List<SpracheKey> sprachen) =>
            Query<MerkmalSearchDto>("SELECT kMerkmal, cName FROM dbo.tMerkmalSprache WHERE kSprache IN @kSprache ORDER BY cName", new { kSprache = Ids(sprachen) });

        /// <summary>
        /// Returns only attributes that are not free fields and have a name in one of the
        /// languages, once per matching language.
        /// </summary>
        public IEnumerable<AttributSearchDto> GetAvailableArtikelAttribute(List<SpracheKey> sprachen) =>
            Query<AttributSearchDto>(@"SELECT a.kAttribut, s.cName FROM dbo.tAttribut a JOIN dbo.tAttributSprache s ON s.kAttribut = a.kAttribut
WHERE a.nIstFreifeld = 0 AND s.kSprache IN @kSprache ORDER BY a.nSortierung", new { kSprache = Ids(sprachen) });

        /// <summary>
        /// The standard language comes first (nStandard DESC); the rest follow in no set order.
        /// </summary>
        public IEnumerable<SpracheDto> GetAvailableSprachen() =>
            Query<SpracheDto>(SpracheSql + " ORDER BY nStandard DESC");

        /// <summary>
        /// Gives one row per unit and language, so a unit named in two of the languages appears
        /// twice.
        /// </summary>
        public List<VerkaufsEinheitDto> GetVerkaufsEinheiten(List<SpracheKey> sprachen) =>
            Query<VerkaufsEinheitDto>("SELECT kEinheit, cName FROM dbo.tEinheitSprache WHERE kSprache IN @kSprache ORDER BY cName", new { kSprache = Ids(sprachen) });
    }
}
