/*
 * Lists the offers of active Amazon accounts in one query, joined with the matching article, its
 * stock, the offer's extension and FBA rows, the tax code and the shipping group. The filter adds
 * named parameters to a dictionary and condition strings to a list. The conditions go into the
 * inner query, where the table names are visible; the sort goes outside it, on the aliases of the
 * derived table Angebote. Each offer's Id is built from kUser, nPlattform and the seller SKU,
 * joined by '|'. The rows come back as AmazonAngebotBase through the connection's Query call.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using prireTec.BusinessLayer;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonAngebotsListe;

namespace prireTec.DbaLayer.Marktplatzverwaltung.Repository
{
    /// <summary>
    /// Reads the Amazon offers list: the offers of the active accounts with the tables and columns of the first commit's
    /// old offers list (Forms/Amazon/PlattformVerwaltung/AmazonAngebote: the article of the SKU or of the parent's SKU,
    /// its stock, the offer's Wawi side and FBA stock) and the tax code and shipping group of the offer's Wawi side (the
    /// keys the first commit's offer details write), narrowed by the list's filter (the stock choices with the old list's
    /// conditions) and sorted by its columns, the values as parameters.
    /// </summary>
    public class AmazonAngebotsRepository
    {
        /// <summary>The columns the list may sort by (the rows' properties).</summary>
        private static readonly string[] Sortierspalten =
        {
            "Itemname", "SellerSku", "ArtNr", "PfUsername", "Plattformname", "Price", "Quantity", "VerfuegbarExtern", "MaxBestand",
            "Preis", "Waehrung", "ArtikelName", "Einheit", "Barcode", "Gewicht", "Han", "Isbn", "Asin1", "Opendate", "Reserviert",
            "VkNetto", "EbayPreis", "Hersteller", "FulfillmentChannel", "EkNetto", "Conditiontype", "WarehouseConditiontype",
            "Bearbeitungszeit", "Restockdate", "SaleStart", "SaleEnd", "SalePrice", "Sellerdaten", "FulfilledNetwork",
            "Conditionnote", "Condition", "AmazonVk", "Verfuegbar", "VerfuegbarExternOhneFba", "Fnsku", "Volume", "FfbaQuantity",
            "QuantityWarehouse", "QuantityUnsellable", "QuantityReserved", "QuantityInboundWorking", "QuantityInboundShipped",
            "QuantityReceiving", "QuantityTotal", "SteuercodeName", "Versandgruppe", "VersandgruppeAmazon", "B2BPreiseSenden",
            "LagerAktiv", "LagerKleinerNull", "PreisUndBestandsaenderungenAusschliessen", "IstVater"
        };

        /// <summary>The conditions of the stock choices, as the old offers list's stock filter gives them.</summary>
        private static readonly Dictionary<AmazonAngebotsFilterStyle, string> Bestandsbedingungen = new Dictionary<AmazonAngebotsFilterStyle, string>
        {
            { AmazonAngebotsFilterStyle.WawiVerfuegbarGroesserBestandAmazon, "ISNULL(vLagerbestandEx.fVerfuegbar, 0) > pf_amazon_angebot.nQuantity" },
            { AmazonAngebotsFilterStyle.WawiVerfuegbarKleinerBestandAmazon, "ISNULL(vLagerbestandEx.fVerfuegbar, 0) < pf_amazon_angebot.nQuantity" },
            { AmazonAngebotsFilterStyle.BestandAmazonNull, "((pf_amazon_angebot.nQuantity=0 AND pf_amazon_angebot.cFulfillmentChannel='DEFAULT') OR (pf_amazon_angebot_fba.nQuantity=0 AND pf_amazon_angebot.cFulfillmentChannel!='DEFAULT'))" },
            { AmazonAngebotsFilterStyle.BestandAmazonGroesserNull, "((pf_amazon_angebot.nQuantity>0 AND pf_amazon_angebot.cFulfillmentChannel='DEFAULT') OR (pf_amazon_angebot_fba.nQuantity>0 AND pf_amazon_angebot.cFulfillmentChannel!='DEFAULT'))" },
            { AmazonAngebotsFilterStyle.NurFbaAngebote, "pf_amazon_angebot.cFulfillmentChannel!='DEFAULT'" },
            { AmazonAngebotsFilterStyle.NurNichtFbaAngebote, "pf_amazon_angebot.cFulfillmentChannel='DEFAULT'" },
            { AmazonAngebotsFilterStyle.MaxBestandUnbeschraenkt, "pf_amazon_angebot_ext.nMaxBestand IS NULL" },
            { AmazonAngebotsFilterStyle.MaxBestandBeschraenkt, "pf_amazon_angebot_ext.nMaxBestand IS NOT NULL" },
            { AmazonAngebotsFilterStyle.ArtikelNichtInWawi, "tArtikel.kArtikel IS NULL" }
        };

        /// <summary>
        /// Builds the conditions and parameters first, then the sort, then the statement, which
        /// needs both.
        /// </summary>
        public IEnumerable<AmazonAngebotBase> FindAll(AmazonAngebotsFilter filter)
        {
            // Conditions are joined with AND; with none, the WHERE is left out entirely.
            var bedingungen = new List<string>();
            // Fixed names are used, each added at most once, so no name repeats in the dictionary;
            // the one search parameter serves all eight LIKE tests.
            var parameter = new Dictionary<string, object>();
            // Only null skips these filters; an empty string still compares against the name.
            if (filter.AmazonMarktplatzForBinding is string amazonMarktplatz)
            {
                parameter.Add("@AmazonMarktplatz", amazonMarktplatz);
                // tPlattform is left-joined, so offers with no platform row drop out once this
                // filter is set.
                bedingungen.Add("tPlattform.cName = @AmazonMarktplatz");
            }
            if (filter.AmazonUserForBinding is string amazonUser)
            {
                parameter.Add("@AmazonUser", amazonUser);
                // pf_user is inner-joined with nAktiv = 1, so offers of inactive accounts never
                // appear, whatever name is given here.
                bedingungen.Add("pf_user.cName = @AmazonUser");
            }
            // The stock choice adds at most one condition, looked up in Bestandsbedingungen.
            if (Bestandsbedingungen.TryGetValue(filter.AmazonAngebotsFilterStyle, out var bestandsbedingung))
            {
                bedingungen.Add(bestandsbedingung);
            }
            // ISNULL counts offers without an extension row as error-free; any other choice adds
            // no error condition.
            if (filter.FehlerhafteAngeboteSelectedItem == AmazonAngebotsFilterFehlerhafteAngebote.NurFehlerhafte)
            {
                bedingungen.Add("ISNULL(pf_amazon_angebot_ext.nFehlerAnzahl, 0) > 0");
            }
            else if (filter.FehlerhafteAngeboteSelectedItem == AmazonAngebotsFilterFehlerhafteAngebote.NurFehlerfreie)
            {
                bedingungen.Add("ISNULL(pf_amazon_angebot_ext.nFehlerAnzahl, 0) = 0");
            }
            // The text matches anywhere in eight offer and article columns. For offers without a
            // matched article the article columns are NULL, so only the offer's ASIN, name and SKU
            // can match.
            if (!string.IsNullOrEmpty(filter.IsbnEtc))
            {
                // The % on both sides makes a contains match, and a % or _ in the text acts as a
                // wildcard.
                parameter.Add("@Suche", "%" + filter.IsbnEtc + "%");
                bedingungen.Add("(pf_amazon_angebot.cASIN1 LIKE @Suche OR pf_amazon_angebot.cItemName LIKE @Suche OR pf_amazon_angebot.cSellerSKU LIKE @Suche"
                                + " OR tArtikel.cBarcode LIKE @Suche OR tArtikel.cISBN LIKE @Suche OR tArtikelBeschreibung.cName LIKE @Suche"
                                + " OR tArtikel.cHAN LIKE @Suche OR tArtikel.cUPC LIKE @Suche)");
            }

            // Unknown names are dropped and the rest keep their order; null, or no usable entry,
            // sorts by Itemname. Example: Price descending then Asin1 gives "Angebote.Price DESC,
            // Angebote.Asin1 ASC".
            var sortierung = (filter.Sorting ?? Enumerable.Empty<FilterSortInfo>())
                .Where(sort => Sortierspalten.Contains(sort.PropertyName))
                .Select(sort => "Angebote." + sort.PropertyName + (sort.Direction == ListSortDirection.Descending ? " DESC" : " ASC"))
                .DefaultIfEmpty("Angebote.Itemname ASC");

            // Quantity shows the offer's own nQuantity on the DEFAULT channel and the FBA row's
            // quantity otherwise. The article is looked up by the parent SKU when
            // pf_amazon_angebot_vater has one, else by the offer's own SKU, among articles whose
            // cAktiv is not 'N'. VerfuegbarExternOhneFba subtracts the FBA quantity, or 0 without
            // an FBA row: 10 external less 4 at FBA gives 6. The FBA row is matched by SKU and
            // account only. The inner join on tSpracheUsed repeats offers once per standard
            // language and drops all rows when none is marked.
            var sql = @"SELECT Angebote.* FROM (
                    SELECT CAST(pf_amazon_angebot.kUser AS NVARCHAR(20)) + N'|' + CAST(pf_amazon_angebot.nPlattform AS NVARCHAR(20))
                            + N'|' + pf_amazon_angebot.cSellerSKU AS Id,
                        CAST(pf_amazon_angebot.kUser AS NVARCHAR(20)) + N'|' + CAST(pf_amazon_angebot.nPlattform AS NVARCHAR(20))
                            + N'|' + pf_amazon_angebot.cSellerSKU AS AmazonAngebotId,
                        pf_amazon_angebot.kUser AS UserId, pf_user.cName AS PfUsername, pf_amazon_angebot.nPlattform AS Plattform,
                        tPlattform.cName AS Plattformname, tPlattform.cWaehrung AS Waehrung,
                        pf_amazon_angebot.cItemName AS Itemname, pf_amazon_angebot.cSellerSKU AS SellerSku, pf_amazon_angebot.cASIN1 AS Asin1,
                        pf_amazon_angebot.dOpenDate AS Opendate, ISNULL(pf_amazon_angebot.fPrice, 0) AS Price,
                        CASE WHEN pf_amazon_angebot.cFulfillmentChannel = 'DEFAULT' THEN pf_amazon_angebot.nQuantity
                            ELSE pf_amazon_angebot_fba.nQuantity END AS Quantity,
                        pf_amazon_angebot.nQuantity AS DefaultFulfillmentChannelQuantity,
                        pf_amazon_angebot.cFulfillmentChannel AS FulfillmentChannel,
                        CASE WHEN pf_amazon_angebot.cFulfillmentChannel = 'DEFAULT' THEN 'MFN' ELSE 'AFN' END AS FulfilledNetwork,
                        pf_amazon_angebot_ext.nSwitchFulfillmentTo AS SwitchFulfillmentTo,
                        pf_amazon_angebot_ext.dLastSwitchFulfillmentTo AS LastSwitchFulfillmentTo,
                        pf_amazon_angebot.nChangedQuantity AS ChangedQuantity, pf_amazon_angebot.nChangedPrice AS ChangedPrice,
                        CAST(pf_amazon_angebot.nCondition AS INT) AS Condition, pf_amazon_angebot.cShippingGroup AS VersandgruppeAmazon,
                        pf_amazon_angebot_ext.nMaxBestand AS MaxBestand, pf_amazon_angebot_ext.fPreis AS Preis,
                        CASE WHEN pf_amazon_angebot_ext.fPreis > 0 THEN 1 ELSE 0 END AS HasPrice,
                        pf_amazon_angebot_ext.nBearbeitungsZeit AS Bearbeitungszeit, pf_amazon_angebot_ext.dRestockDate AS Restockdate,
                        pf_amazon_angebot_ext.dSaleStart AS SaleStart, pf_amazon_angebot_ext.dSaleEnd AS SaleEnd,
                        pf_amazon_angebot_ext.fSalePrice AS SalePrice, pf_amazon_angebot_ext.dSellerdaten AS Sellerdaten,
                        pf_amazon_angebot_ext.cConditionNote AS Conditionnote, pf_amazon_angebot_ext.nDelete AS [Delete],
                        CAST(pf_amazon_angebot_ext.nB2BPreiseSenden AS BIT) AS B2BPreiseSenden,
                        CAST(pf_amazon_angebot_ext.nPreisUndBestandsaenderungenAusschliessen AS BIT) AS PreisUndBestandsaenderungenAusschliessen,
                        pf_amazon_steuercodes.cName AS SteuercodeName, pf_amazon_versandgruppen.cName AS Versandgruppe,
                        pf_amazon_angebot_ext.nFehlerAnzahl AS AngebotFehlerAnzahl,
                        pf_amazon_angebot_fba.cFNSKU AS Fnsku, pf_amazon_angebot_fba.fVolume AS Volume,
                        pf_amazon_angebot_fba.cConditionType AS Conditiontype, pf_amazon_angebot_fba.cWarehouseConditionType AS WarehouseConditiontype,
                        pf_amazon_angebot_fba.nQuantity AS FfbaQuantity, pf_amazon_angebot_fba.nQtyWarehouse AS QuantityWarehouse,
                        pf_amazon_angebot_fba.nQtyUnsellable AS QuantityUnsellable, pf_amazon_angebot_fba.nQtyReserved AS QuantityReserved,
                        pf_amazon_angebot_fba.nQtyInboundWorking AS QuantityInboundWorking,
                        pf_amazon_angebot_fba.nQtyInboundShipped AS QuantityInboundShipped,
                        pf_amazon_angebot_fba.nQtyReceiving AS QuantityReceiving, pf_amazon_angebot_fba.nQtyTotal AS QuantityTotal,
                        pf_user.nLagerSenden AS LagerSenden, CAST(CASE WHEN pf_user.nPreisSenden = 1 THEN 1 ELSE 0 END AS BIT) AS PreisAnpassungSenden,
                        pf_user.nBearbeitungszeitAnpassen AS nBearbeitungszeitAnpassen,
                        tArtikel.kArtikel AS ArtikelId, CAST(CASE WHEN tArtikel.kArtikel IS NULL THEN 0 ELSE 1 END AS BIT) AS IstZugeordnet,
                        tArtikel.kArtikel AS ContactArtikelId, tArtikel.kHersteller AS ContactHerstellerId,
                        tArtikel.cArtNr AS ArtNr, tArtikelBeschreibung.cName AS ArtikelName, tArtikel.cEinheit AS Einheit,
                        tArtikel.cBarcode AS Barcode, tArtikel.cUPC AS Upc, tArtikel.fGewicht AS Gewicht, tArtikel.cHAN AS Han,
                        tArtikel.cISBN AS Isbn, tArtikel.cHersteller AS Hersteller, tArtikel.fVKNetto AS VkNetto,
                        tArtikel.fEbayPreis AS EbayPreis, tArtikel.fEKNetto AS EkNetto, tArtikel.fAmazonVK AS AmazonVk,
                        tArtikel.nIstVater AS IstVater,
                        CAST(CASE WHEN tArtikel.cLagerAktiv = 'Y' THEN 1 ELSE 0 END AS BIT) AS LagerAktiv,
                        CAST(CASE WHEN tArtikel.cLagerKleinerNull = 'Y' THEN 1 ELSE 0 END AS BIT) AS LagerKleinerNull,
                        vLagerbestandEx.fLagerbestand AS Lagerbestand, vLagerbestandEx.fVerfuegbar AS Verfuegbar,
                        vLagerbestandEx.fVerfuegbarExtern AS VerfuegbarExtern,
                        vLagerbestandEx.fVerfuegbarExtern - ISNULL(pf_amazon_angebot_fba.nQuantity, 0) AS VerfuegbarExternOhneFba,
                        vLagerbestandEx.fReserviert AS Reserviert
                    FROM dbo.pf_amazon_angebot
                    JOIN dbo.pf_user ON pf_user.kUser = pf_amazon_angebot.kUser
                        AND pf_user.nAktiv = 1
                    LEFT JOIN dbo.tPlattform ON tPlattform.nPlattform = pf_amazon_angebot.nPlattform
                    LEFT JOIN dbo.pf_amazon_angebot_vater ON pf_amazon_angebot.cSellerSKU = pf_amazon_angebot_vater.cSellerSKU
                        AND pf_amazon_angebot.kUser = pf_amazon_angebot_vater.kUser
                        AND pf_amazon_angebot_vater.nPlattform = pf_amazon_angebot.nPlattform
                    LEFT JOIN dbo.vStandardArtikel tArtikel ON CASE
                            WHEN pf_amazon_angebot_vater.cSellerSKUVater IS NOT NULL
                            THEN pf_amazon_angebot_vater.cSellerSKUVater
                            ELSE pf_amazon_angebot.cSellerSKU
                        END = tArtikel.cArtNr
                        AND tArtikel.cAktiv != 'N'
                    LEFT JOIN dbo.pf_amazon_angebot_ext ON pf_amazon_angebot.cSellerSKU = pf_amazon_angebot_ext.cSellerSKU
                        AND pf_amazon_angebot_ext.kUser = pf_amazon_angebot.kUser AND pf_amazon_angebot_ext.nPlattform = pf_amazon_angebot.nPlattform
                    LEFT JOIN dbo.pf_amazon_angebot_fba ON pf_amazon_angebot_fba.cSellerSKU = pf_amazon_angebot.cSellerSKU
                        AND pf_amazon_angebot_fba.kUser = pf_amazon_angebot.kUser
                    LEFT JOIN dbo.pf_amazon_steuercodes ON pf_amazon_steuercodes.kSteuercode = pf_amazon_angebot_ext.kSteuercode
                    LEFT JOIN dbo.pf_amazon_versandgruppen ON pf_amazon_versandgruppen.kAmazonVersandgruppe = pf_amazon_angebot_ext.kAmazonVersandgruppe
                    LEFT JOIN dbo.vLagerbestandEx ON vLagerbestandEx.kArtikel = tArtikel.kArtikel
                    JOIN dbo.tSpracheUsed ON tSpracheUsed.nStandard = 1
                    LEFT JOIN dbo.tArtikelBeschreibung ON tArtikelBeschreibung.kArtikel = tArtikel.kArtikel
                        AND tArtikelBeschreibung.kSprache = tSpracheUsed.kSprache AND tArtikelBeschreibung.kPlattform = 1"
                      + (bedingungen.Count > 0 ? " WHERE " + string.Join(" AND ", bedingungen) : string.Empty)
                      + @"
                ) AS Angebote ORDER BY " + string.Join(", ", sortierung);

            // ToList reads every row before the using block disposes the connection; the
            // dictionary supplies the named parameters the conditions refer to.
            using (var connection = DB.DatabaseConnection())
            {
                return connection.Query<AmazonAngebotBase>(sql, parameter).ToList();
            }
        }
    }
}
