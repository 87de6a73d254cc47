/*
 * Reads and writes what the article management shows around an article: category assignments for
 * batches of articles, stock per warehouse, open order and purchase quantities, suppliers, eBay
 * listings and prices. The price queries share two SQL heads, one for the quantity-0 net price and
 * one for the quantity tiers. Each caller appends its own filter on shop and customer. Each method
 * is one statement run through the inherited helpers, and nothing is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.Gateways.ArtikelVerwaltung;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.ArtikelVerwaltung;
using CYLATRO.Data.Contracts.TransferObjects.ArtikelVerwaltung.Preis;
using CYLATRO.Database;

namespace CYLATRO.Data.DataGateway.Gateways.ArtikelVerwaltung
{
    /// <summary>
    /// The article management's data: category assignments (tkategorieartikel), stock per warehouse
    /// (vLagerbestandProLager), orders and inbound stock, suppliers (tLiefArtikel), eBay listings (ebay_item) and the
    /// prices (tPreis with its quantity tiers in tPreisDetail: the price from quantity 0 is the net price, the others
    /// are the tiers; no shop is the Wawi price, no customer the customer group's).
    /// </summary>
    public class ArtikelVerwaltungDataGateway : DataGatewayBase, IArtikelVerwaltungDataGateway
    {
        /// <summary>
        /// Only prices with a tPreisDetail row for quantity 0 give a row. Rabatt falls back to 0
        /// where no customer group row matches (LEFT JOIN). The trailing space lets callers append
        /// an AND clause directly.
        /// </summary>
        private const string NettopreisSql =
            @"SELECT p.kKundenGruppe AS KundenGruppeKey, p.kKunde AS KundeKey, d.fNettoPreis AS Nettopreis, a.kSteuerklasse AS SteuerklasseKey,
    ISNULL(g.fRabatt, 0) AS Rabatt
FROM dbo.tPreis p
JOIN dbo.tPreisDetail d ON d.kPreis = p.kPreis AND d.nAnzahlAb = 0
JOIN dbo.tArtikel a ON a.kArtikel = p.kArtikel
LEFT JOIN dbo.tKundenGruppe g ON g.kKundenGruppe = p.kKundenGruppe
WHERE p.kArtikel = @kArtikel ";

        /// <summary>
        /// Covers only the tiers from quantity 1 up, since the quantity-0 row belongs to
        /// NettopreisSql. It gives one row per tier, so a price with three tiers yields three rows
        /// with the same group and customer keys.
        /// </summary>
        private const string StaffelpreisSql =
            @"SELECT p.kKundenGruppe AS KundenGruppeKey, p.kKunde AS KundeKey, d.nAnzahlAb, d.fNettoPreis
FROM dbo.tPreis p JOIN dbo.tPreisDetail d ON d.kPreis = p.kPreis AND d.nAnzahlAb > 0
WHERE p.kArtikel = @kArtikel ";

        public ArtikelVerwaltungDataGateway(Func<IDatabaseConnection> connectionFactory)
            : base(connectionFactory)
        {
        }

        /// <summary>
        /// The articles are taken from tArtikel, so ids without an article row are skipped. NOT
        /// EXISTS leaves out assignments already present, so a second identical call adds nothing.
        /// </summary>
        public void CopyArtikelToKategorie(List<ArtikelKey> artikelKeys, KategorieKey targetKategorieKey) =>
            Execute(@"INSERT INTO dbo.tkategorieartikel (kKategorie, kArtikel)
SELECT @kKategorie, a.kArtikel FROM dbo.tArtikel a
WHERE a.kArtikel IN @kArtikel AND NOT EXISTS (SELECT 1 FROM dbo.tkategorieartikel k WHERE k.kKategorie = @kKategorie AND k.kArtikel = a.kArtikel)",
                new { targetKategorieKey.kKategorie, kArtikel = Ids(artikelKeys) });

        /// <summary>
        /// Removes the assignments to this one category only; the articles' other categories stay.
        /// </summary>
        public void DeleteArtikelFromKategorie(List<ArtikelKey> artikelKeys, KategorieKey sourceKategorieKey) =>
            Execute("DELETE FROM dbo.tkategorieartikel WHERE kKategorie = @kKategorie AND kArtikel IN @kArtikel",
                new { sourceKategorieKey.kKategorie, kArtikel = Ids(artikelKeys) });

        /// <summary>
        /// Removes the given articles from every category they are in.
        /// </summary>
        public void DeleteAllKategorieArtikel(List<ArtikelKey> artikelKeys) =>
            Execute("DELETE FROM dbo.tkategorieartikel WHERE kArtikel IN @kArtikel", new { kArtikel = Ids(artikelKeys) });

        /// <summary>
        /// DISTINCT lists an article that sits in several of the given categories only once.
        /// </summary>
        public IEnumerable<ArtikelKey> GetArtikelKeys(IEnumerable<KategorieKey> kategorieKeys) =>
            Query<int>("SELECT DISTINCT kArtikel FROM dbo.tkategorieartikel WHERE kKategorie IN @kKategorie", new { kKategorie = Ids(kategorieKeys) })
                .Select(k => new ArtikelKey(k)).ToList();

        /// <summary>
        /// The inner join drops variations that have no name in the given language.
        /// </summary>
        public IEnumerable<ArtikelEigenschaftDto> GetArtikelEigenschaften(ArtikelKey artikelKey, SpracheKey spracheKey) =>
            Query<ArtikelEigenschaftDto>(@"SELECT e.kEigenschaft, s.cName FROM dbo.tEigenschaft e
JOIN dbo.tEigenschaftSprache s ON s.kEigenschaft = e.kEigenschaft AND s.kSprache = @kSprache WHERE e.kArtikel = @kArtikel",
                new { artikelKey.kArtikel, spracheKey.kSprache });

        public IEnumerable<ArtikelLagerBestandDto> GetArtikelLagerBestaende(ArtikelKey artikelKey) =>
            Query<ArtikelLagerBestandDto>("SELECT kWarenlager AS WarenlagerKey, fBestand FROM dbo.vLagerbestandProLager WHERE kArtikel = @kArtikel", new { artikelKey.kArtikel });

        /// <summary>
        /// Gives one row per order line, so an article that appears twice in an order yields two
        /// rows for that order.
        /// </summary>
        public IEnumerable<ArtikelAuftragBestandDto> GetArtikelAuftragBestaende(ArtikelKey artikelKey) =>
            Query<ArtikelAuftragBestandDto>("SELECT tBestellung_kBestellung, nAnzahl FROM dbo.tBestellPos WHERE tArtikel_kArtikel = @kArtikel", new { artikelKey.kArtikel });

        /// <summary>
        /// Gives the open quantity per supplier order line; for example, 10 ordered and 4 delivered
        /// gives 6. The WHERE leaves out lines that are fully or over-delivered.
        /// </summary>
        public IEnumerable<ArtikelZulaufBestandDto> GetArtikelZulaufBestaende(ArtikelKey artikelKey) =>
            Query<ArtikelZulaufBestandDto>(@"SELECT kLieferantenBestellung, fMenge - fMengeGeliefert AS fOffen FROM dbo.tLieferantenBestellungPos
WHERE kArtikel = @kArtikel AND fMenge > fMengeGeliefert", new { artikelKey.kArtikel });

        /// <summary>
        /// Null where tlagerbestand has no row for the article.
        /// </summary>
        public ArtikelBestandSummaryDto GetArtikelBestandSummary(ArtikelKey artikelKey) =>
            Query<ArtikelBestandSummaryDto>("SELECT fLagerbestand, fVerfuegbar, fInAuftraegen, fZulauf FROM dbo.tlagerbestand WHERE kArtikel = @kArtikel", new { artikelKey.kArtikel })
                .FirstOrDefault();

        public IEnumerable<ArtikelLieferantSummaryDto> GetArtikelLieferantSummary(ArtikelKey artikelKey) =>
            Query<ArtikelLieferantSummaryDto>("SELECT kLiefArtikel, cLiefArtNr, fEKNetto FROM dbo.tLiefArtikel WHERE tArtikel_kArtikel = @kArtikel", new { artikelKey.kArtikel });

        public IEnumerable<ArtikelEbayVorlageDto> GetArtikelEbayVorlagen(ArtikelKey artikelKey) =>
            Query<ArtikelEbayVorlageDto>("SELECT kItem, kEbayUser FROM dbo.ebay_item WHERE kArtikel = @kArtikel", new { artikelKey.kArtikel });

        /// <summary>
        /// Wawi prices have no shop (kShop 0) and no customer (kKunde 0), so this gives one row per
        /// customer group that has a quantity-0 price.
        /// </summary>
        public IEnumerable<ArtikelWawiNettopreisDto> GetArtikelWawiNettopreise(ArtikelKey artikelKey) =>
            Query<ArtikelWawiNettopreisDto>(NettopreisSql + "AND p.kShop = 0 AND p.kKunde = 0", new { artikelKey.kArtikel });

        /// <summary>
        /// Works like the Wawi prices but for one shop, still leaving out customer prices.
        /// </summary>
        public IEnumerable<ArtikelShopNettopreisDto> GetArtikelShopNettopreise(ArtikelKey artikelKey, ShopKey shopKey) =>
            Query<ArtikelShopNettopreisDto>(NettopreisSql + "AND p.kShop = @kShop AND p.kKunde = 0", new { artikelKey.kArtikel, shopKey.kShop });

        /// <summary>
        /// Filters only on kKunde = 0 with no condition on kShop, so the tiers of every shop and of
        /// the Wawi price come back together.
        /// </summary>
        public IEnumerable<ArtikelKundenGruppenStaffelpreisDto> GetArtikelShopStaffelpreise(ArtikelKey artikelKey) =>
            Query<ArtikelKundenGruppenStaffelpreisDto>(StaffelpreisSql + "AND p.kKunde = 0", new { artikelKey.kArtikel });

        /// <summary>
        /// Takes every price that has a customer (kKunde &gt; 0), in any shop.
        /// </summary>
        public IEnumerable<ArtikelKundenIndividuellerNettoPreisDto> GetArtikelKundenIndividuellePreise(ArtikelKey artikelKey) =>
            Query<ArtikelKundenIndividuellerNettoPreisDto>(NettopreisSql + "AND p.kKunde > 0", new { artikelKey.kArtikel });

        public IEnumerable<ArtikelKundenStaffelpreisDto> GetArtikelKundenIndividuellerStaffelpreise(ArtikelKey artikelKey) =>
            Query<ArtikelKundenStaffelpreisDto>(StaffelpreisSql + "AND p.kKunde > 0", new { artikelKey.kArtikel });

        /// <summary>
        /// Offers are linked by SKU equal to the article number, so an article whose number matches
        /// no SKU gets none.
        /// </summary>
        public IEnumerable<ArtikelAmazonPreisDto> GetArtikelAmazonPreise(ArtikelKey artikelKey) =>
            Query<ArtikelAmazonPreisDto>(@"SELECT am.cSellerSKU, am.nPlattform, am.fPrice FROM dbo.pf_amazon_angebot am
JOIN dbo.tArtikel a ON a.cArtNr = am.cSellerSKU WHERE a.kArtikel = @kArtikel", new { artikelKey.kArtikel });

        public IEnumerable<ArtikelEbayPreisDto> GetArtikelEbayPreise(ArtikelKey artikelKey) =>
            Query<ArtikelEbayPreisDto>("SELECT kItem, fStreichPreis FROM dbo.ebay_item WHERE kArtikel = @kArtikel", new { artikelKey.kArtikel });

        /// <summary>
        /// Null where the key has no article row.
        /// </summary>
        public ArtikelHoverInformationDto GetArtikelHoverInformation(ArtikelKey artikelKey) =>
            Query<ArtikelHoverInformationDto>("SELECT kArtikel, cArtNr, cBarcode FROM dbo.tArtikel WHERE kArtikel = @kArtikel", new { artikelKey.kArtikel }).FirstOrDefault();
    }
}
