/*
 * Builds one SELECT over the channel offers with their shop, article and stock. It combines two
 * groups of conditions with AND: one from the list's mode and one for each filter-bar criterion
 * that is chosen. Values travel as named parameters. The result is read completely and ordered by
 * offer key, newest first.
 */
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Enums;
using prireTec.BusinessLayer.Marktplatzverwaltung.SCXAngeboteListe;

namespace prireTec.DbaLayer.Marktplatzverwaltung.Repository
{
    /// <summary>
    /// Reads the further channels' offers (SCX.tOffer) with their shop (dbo.tShop, dbo.tShopScx), their article
    /// (dbo.tArtikel) and the article's stock (dbo.tlagerbestand), narrowed by the list's mode and its filter bar, through
    /// the connection its data source hands in. The values go as parameters.
    /// </summary>
    public class SCXAngeboteRepository
    {
        private readonly IDatabaseConnection _connection;

        public SCXAngeboteRepository(IDatabaseConnection connection)
        {
            _connection = connection;
        }

        public IEnumerable<SCXAngeboteBase> FindAll(SCXAngeboteFilter filter)
        {
            var parameter = new Dictionary<string, object>();
            string bedingung;
            // Active, ToUpload and ToUpdate each map to one offer status. Any other mode adds no
            // status condition, so it lists offers of every status.
            switch (filter.Modus)
            {
                case ScxAngebotModus.Active:
                    bedingung = "tOffer.nStatus = @nStatus";
                    parameter.Add("@nStatus", (byte)ScxAngebotStatus.Liste);
                    break;
                case ScxAngebotModus.ToUpload:
                    bedingung = "tOffer.nStatus = @nStatus";
                    parameter.Add("@nStatus", (byte)ScxAngebotStatus.WirdAngelegt);
                    break;
                case ScxAngebotModus.ToUpdate:
                    bedingung = "tOffer.nStatus = @nStatus";
                    parameter.Add("@nStatus", (byte)ScxAngebotStatus.WirdAktualisiert);
                    break;
                default:
                    bedingung = null;
                    break;
            }

            var bedingungen = new List<string>();
            if (bedingung != null)
            {
                bedingungen.Add(bedingung);
            }

            // The filter bar's criteria; one not chosen narrows nothing.
            if (filter.AngebotstypForBinding is ScxAngebotType angebotstyp)
            {
                // An offer counts as a foreign offer when a row in SCX.tExternOffer has its key.
                // The other choice keeps only offers without such a row.
                bedingungen.Add(angebotstyp == ScxAngebotType.Fremdangebot ? "tExternOffer.kOffer IS NOT NULL" : "tExternOffer.kOffer IS NULL");
            }

            if (filter.ChannelForBinding is string channel)
            {
                // tShopScx is LEFT JOINed, so an offer whose shop has no SCX row has no channel
                // and is dropped by this condition.
                bedingungen.Add("tShopScx.cChannel = @cChannel");
                parameter.Add("@cChannel", channel);
            }

            if (filter.SellerForBinding is string seller)
            {
                bedingungen.Add("tShop.cName = @cSeller");
                parameter.Add("@cSeller", seller);
            }

            if (filter.StatusForBinding is ScxAngebotStatus status)
            {
                // This uses its own parameter, @nFilterStatus, so it can coexist with the mode's
                // @nStatus. Both must hold: mode Active with a filter status of WirdAngelegt asks
                // for Liste AND WirdAngelegt, which returns no rows.
                bedingungen.Add("tOffer.nStatus = @nFilterStatus");
                parameter.Add("@nFilterStatus", (byte)status);
            }

            // The inner JOIN on dbo.tShop leaves out offers whose shop is missing; every other
            // table is LEFT JOINed. The SKU falls back to the article number when the offer has no
            // external SKU, and IsExtern is 1 exactly when a tExternOffer row exists.
            var sql = @"SELECT tOffer.kOffer AS Id, tOffer.kOffer, ISNULL(tExternOffer.cSKU, tArtikel.cArtNr) AS SKU, tArtikel.cArtNr AS ArtNr,
                      tOffer.cTitel AS OfferTitle, tShopScx.cChannel AS Channel, tOffer.fNettoPreis AS NettoPreis, tOffer.fMenge AS Quantity,
                      tOffer.nMindestBestand AS MindestBestand, tOffer.nMaximalerBestand AS MaximalerBestand, tOffer.nStatus AS Status,
                      tOffer.nWawiStatus AS WawiStatus, tOffer.dAblaufdatum AS ExpirationDate, tOffer.cChannelKategorieId AS ChannelCategoryId,
                      tOffer.cChannelKategorieName AS ChannelCategoryName, tArtikel.fVKNetto AS VKNetto, tShopScx.cWaehrung AS Waehrung,
                      tlagerbestand.fVerfuegbar AS Verfuegbar, tlagerbestand.fInAuftraegen AS InAuftraegen, tlagerbestand.fZulauf AS Zulauf,
                      tArtikel.cBarcode AS GTIN, tArtikel.fGewicht AS ArtGewicht, tArtikel.cHAN AS HAN, tArtikel.cISBN AS ISBN,
                      tArtikel.cASIN AS ASIN, tArtikel.cHersteller AS Hersteller, tArtikel.fEKNetto AS EKNetto, tOffer.dAktivSeit AS ActiveSince,
                      tOffer.nBearbeitungszeit AS Bearbeitungszeit, tArtikel.dZulaufVerfuegbarAm AS ZulaufVerfuegbarAm, tOffer.nAngebotstyp AS Angebotstyp,
                      tOffer.nIstGelistet AS IsListed, tOffer.cListingUrl AS ListingUrl, tOffer.nType, tOffer.kShop AS ShopId,
                      tShopScx.kShopScx AS ShopScxId, tOffer.kArtikel AS ArtikelId, tOffer.kKategorie AS CategoryId,
                      tShopScx.nLoeschintervallSchwebendAngebot AS LoeschintervallSchwebendAngebot, tShop.cName AS Shopname,
                      CAST(CASE WHEN tExternOffer.kOffer IS NULL THEN 0 ELSE 1 END AS BIT) AS IsExtern, tOffer.dLetzterUpload AS LetzterUpload,
                      tOffer.dMengeAktualisiert AS QuantityUpdatedAt, tOffer.dPreisAktualisiertUtc AS PriceUpdatedUtc,
                      tOffer.dStatusErhaltenUtc AS StatusReceivedUtc, tOffer.cChannelOfferId AS ChannelOfferId,
                      tOffer.nBestandsaktualisierung AS BestandsaktualisierungEnabled, tOffer.kVerkaufskanalArtikelData AS VerkaufskanalArtikelDataId,
                      tShopScx.kKundenGruppe AS KundenGruppeId
                  FROM SCX.tOffer
                  JOIN dbo.tShop ON tShop.kShop = tOffer.kShop
                  LEFT JOIN dbo.tShopScx ON tShopScx.kShop = tOffer.kShop
                  LEFT JOIN SCX.tExternOffer ON tExternOffer.kOffer = tOffer.kOffer
                  LEFT JOIN dbo.tArtikel ON tArtikel.kArtikel = tOffer.kArtikel
                  LEFT JOIN dbo.tlagerbestand ON tlagerbestand.kArtikel = tOffer.kArtikel"
                      + (bedingungen.Any() ? " WHERE " + string.Join(" AND ", bedingungen) : string.Empty)
                      + " ORDER BY tOffer.kOffer DESC";

            // The list is built before returning, so the query runs here.
            return _connection.Query<SCXAngeboteBase>(sql, parameter).ToList();
        }
    }
}
