/*
 * Writes a product's variation values for one Eigenschaft into the database. SaveVariationValues
 * first makes the Sort numbers unique and creates one record per distinct EndpointId. It then
 * sends all values as XML to a SQL batch that removes the new records whose standard-language name
 * already exists and fills in the rest. After that it reloads the Eigenschaft's values, writes
 * their keys back into the incoming objects as HostId, and hands each kept value to the surcharge
 * and visibility helpers. A second XML batch then adds translations not yet stored; the helpers
 * likewise only insert missing rows.
 */
using CYLATRO.Shared.Extensions;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Xml.Linq;
using prireTec;
using prireTec.classes.ConnectorClasses;
using prireTec.classes.ConnectorClasses.AdditionalClasses;
using prireTec.classes.solsaTec;

namespace melveFen.ControllerClasses.Connector.Abgleich.SaveClasses {
    public partial class ProductSaver : EntitySaver {


        /// <summary>
        /// The incoming objects are changed in place: Sort may be renumbered and Id.HostId and
        /// ProductVariationId.HostId are set for kept values. steuersatz is a percentage used to
        /// turn the net surcharge into the gross one. globalPreiseErzeugen makes each
        /// customer-group surcharge also be stored with shop key 0.
        /// </summary>
        private void SaveVariationValues(List<ProductVariationValue> values, cylatroEigenschaft eigenschaft, bool globalPreiseErzeugen, decimal steuersatz) {
            // Check duplicate sort
            if (values.GroupBy(item => item.Sort).Any(group => group.Count() > 1)) {
                // Renumber from 0 in sort order so every value gets a distinct Sort, e.g. 1,1,3
                // becomes 0,1,2. OrderBy is stable, so tied values keep their input order. Every
                // value then gets a unique nSort.
                var i = 0;
                foreach (var value in values.OrderBy(item => item.Sort)) {
                    value.Sort = i++;
                }
            }

            var kStandardSprache = cylatroSpracheusedList.Standard.kSprache;
            // Only the ISO code is used in this method; it picks the I18n entry whose name is
            // compared against existing names in the SQL batch.
            var standardSpracheISO = cylatroSpracheusedList.Standard.cISO;
            // Maps each EndpointId to the key of the record created for it in this call; its keys
            // later decide which values get surcharges, visibilities and translations.
            var dctValues = new Dictionary<string, int>();
            // inserting enum values
            var xmlElements = new List<XElement>();
            foreach (var value in values.Where(item => item.Id.EndpointId != null)) {

                // A repeated EndpointId reuses the first record, so only the first occurrence's
                // data goes into the XML.
                if (dctValues.ContainsKey(value.Id.EndpointId)) continue;

                var newEigenschaftwert = new cylatroEigenschaftwert {
                    kEigenschaft = eigenschaft.kEigenschaft
                };
                // Saving before the batch gives the record its key, which the XML needs; the batch
                // deletes the record again if its name is already taken.
                newEigenschaftwert.Save();
                dctValues.Add(value.Id.EndpointId, newEigenschaftwert.kEigenschaftWert);

                // Only the surcharge without a customer group becomes the record's own fAufpreis
                // values; the gross amount is net times (1 + rate/100), e.g. net 10 at rate 19
                // gives 10 * 1.19 = 11.9. Group surcharges are stored separately by
                // SaveVariationValueExtraCharges.
                var aufpreis = value.ExtraCharges.FirstOrEmpty(item => item.CustomerGroupId == null || string.IsNullOrEmpty(item.CustomerGroupId.EndpointId));

                xmlElements.Add(new XElement("ConnectorEigenschaftWert",
                                             new XElement("kEigenschaftWert", newEigenschaftwert.kEigenschaftWert),
                                             new XElement("kEigenschaft", eigenschaft.kEigenschaft),
                                             new XElement("fAufpreis", aufpreis.ExtraChargeNet * (1 + steuersatz / 100m)),
                                             new XElement("fAufpreisNetto", aufpreis.ExtraChargeNet),
                                             new XElement("fGewichtDiff", value.ExtraWeight),
                                             new XElement("cArtNr", value.Sku ?? string.Empty),
                                             new XElement("nSort", value.Sort),
                                             new XElement("fLagerbestand", value.StockLevel),
                                             new XElement("cBarcode", value.Ean),
                                             new XElement("cAktiv", "Y"),
                                             new XElement("cInet", "Y"),
                                             new XElement("StandardName",
                                                            value.I18ns.FirstOrEmpty(item => item.LanguageISO.Equals(standardSpracheISO, StringComparison.InvariantCultureIgnoreCase)).Name)
                                            )
                );
            }
            // The elements are joined into an XML fragment with several top-level
            // ConnectorEigenschaftWert elements, which nodes() in the batch reads one row per
            // element.
            var xmlString = string.Join(Environment.NewLine, xmlElements.Select(e => e.ToString()));
            // Rows whose StandardName already exists for the same Eigenschaft in the standard
            // language are filtered out of the temp table. The records just created for them are
            // deleted again.
            var xmlCommand = new SqlCommand(@"
IF(OBJECT_ID('tempdb..#ConnectorEigenschaftWert') IS NOT NULL)
BEGIN
	DROP TABLE #ConnectorEigenschaftWert;
END;
CREATE TABLE #ConnectorEigenschaftWert( kEigenschaftWert INT, kEigenschaft INT, fAufpreis DECIMAL(28,15), fAufpreisNetto DECIMAL(28,15), 
                                        fGewichtDiff DECIMAL(28,15), cArtNr NVARCHAR(100), nSort INT,
                                        fLagerbestand DECIMAL(28,15), cBarcode NVARCHAR(255), cAktiv CHAR(1), cInet CHAR(1));

INSERT INTO #ConnectorEigenschaftWert(kEigenschaftWert, kEigenschaft, fAufpreis, fAufpreisNetto, fGewichtDiff, cArtNr, nSort, fLagerbestand, cBarcode, cAktiv, cInet)
SELECT  ConnectorEigenschaftWert.ID.value('kEigenschaftWert[1]', 'INT'),
        ConnectorEigenschaftWert.ID.value('kEigenschaft[1]', 'INT'),
        ConnectorEigenschaftWert.ID.value('fAufpreis[1]', 'DECIMAL(28,15)'),
        ConnectorEigenschaftWert.ID.value('fAufpreisNetto[1]', 'DECIMAL(28,15)'),
        ConnectorEigenschaftWert.ID.value('fGewichtDiff[1]', 'DECIMAL(28,15)'),
        ConnectorEigenschaftWert.ID.value('cArtNr[1]', 'NVARCHAR(100)'),
        ConnectorEigenschaftWert.ID.value('nSort[1]', 'INT'),
        ConnectorEigenschaftWert.ID.value('fLagerbestand[1]', 'DECIMAL(28,15)'),
        ConnectorEigenschaftWert.ID.value('cBarcode[1]', 'NVARCHAR(255)'),
        ConnectorEigenschaftWert.ID.value('cAktiv[1]', 'CHAR(1)'),
        ConnectorEigenschaftWert.ID.value('cInet[1]', 'CHAR(1)')
FROM @xConnectorEigenschaftWert.nodes('ConnectorEigenschaftWert') AS ConnectorEigenschaftWert(ID)
LEFT JOIN dbo.teigenschaftwert ON ConnectorEigenschaftWert.ID.value('kEigenschaft[1]', 'INT') = dbo.teigenschaftwert.kEigenschaft
LEFT JOIN 
(
    SELECT dbo.teigenschaftwert.kEigenschaft, dbo.tEigenschaftWertSprache.cName, dbo.tEigenschaftWertSprache.kSprache
    FROM dbo.tEigenschaftWertSprache
    JOIN dbo.teigenschaftwert ON dbo.tEigenschaftWertSprache.kEigenschaftWert = dbo.teigenschaftwert.kEigenschaftWert
) AS EigenschaftSprachen ON dbo.teigenschaftwert.kEigenschaft = EigenschaftSprachen.kEigenschaft
                        AND ConnectorEigenschaftWert.ID.value('StandardName[1]', 'NVARCHAR(255)') = EigenschaftSprachen.cName
                        AND EigenschaftSprachen.kSprache = (SELECT TOP (1) dbo.tSpracheUsed.kSprache FROM dbo.tSpracheUsed WHERE dbo.tSpracheUsed.nStandard = 1)
WHERE EigenschaftSprachen.kEigenschaft IS NULL;

DELETE FROM dbo.teigenschaftwert
WHERE dbo.teigenschaftwert.kEigenschaftWert IN (SELECT NeuerWert.ID.value('kEigenschaftWert[1]', 'INT') FROM @xConnectorEigenschaftWert.nodes('ConnectorEigenschaftWert') AS NeuerWert(ID))
  AND dbo.teigenschaftwert.kEigenschaftWert NOT IN (SELECT #ConnectorEigenschaftWert.kEigenschaftWert FROM #ConnectorEigenschaftWert);

UPDATE teigenschaftwert
    SET teigenschaftwert.kEigenschaft = #ConnectorEigenschaftWert.kEigenschaft,
        teigenschaftwert.fAufpreis = #ConnectorEigenschaftWert.fAufpreis,
        teigenschaftwert.fAufpreisNetto = #ConnectorEigenschaftWert.fAufpreisNetto,
        teigenschaftwert.fGewichtDiff = #ConnectorEigenschaftWert.fGewichtDiff,
        teigenschaftwert.cArtNr = #ConnectorEigenschaftWert.cArtNr,
        teigenschaftwert.nSort = #ConnectorEigenschaftWert.nSort,
        teigenschaftwert.fLagerbestand = #ConnectorEigenschaftWert.fLagerbestand,
        teigenschaftwert.cBarcode = #ConnectorEigenschaftWert.cBarcode,
        teigenschaftwert.cAktiv = #ConnectorEigenschaftWert.cAktiv,
        teigenschaftwert.cInet = #ConnectorEigenschaftWert.cInet
FROM dbo.teigenschaftwert
JOIN #ConnectorEigenschaftWert ON teigenschaftwert.kEigenschaftWert = #ConnectorEigenschaftWert.kEigenschaftWert;");

            // Passed as an xml-typed parameter, so the whole list travels in one round trip
            // instead of one command per value.
            var xConnectorEigenschaftWert = new SqlParameter("@xConnectorEigenschaftWert", System.Data.SqlDbType.Xml) {
                Direction = System.Data.ParameterDirection.Input,
                Value = xmlString
            };
            xmlCommand.Parameters.Add(xConnectorEigenschaftWert);
            // The batch runs in order: fill the temp table, delete created records missing from
            // it, then copy the temp-table columns onto the remaining records. The records created
            // above have no name rows yet, so they never match their own StandardName and are
            // judged only against names already stored.
            DB.executeNonQuery(xmlCommand);

            // Reloaded after the batch, so records it deleted are absent and their values find no
            // match below.
            var dbEigenschaftwerte = cylatroEigenschaftwertList.FindByEigenschaft(eigenschaft);
            foreach (var value in values.Where(item => item.Id.EndpointId != null)) {
                // Values that repeat an EndpointId also pass here and map to the same record; the
                // helpers then see the rows already added and skip them.
                if (!dctValues.ContainsKey(value.Id.EndpointId)) continue;

                // Matching uses the key created for this EndpointId above.
                var eigenschaftwert = dbEigenschaftwerte.FirstOrDefault(item => item.kEigenschaftWert == dctValues[value.Id.EndpointId]);

                // Without a database match the value is skipped and gets no translations.
                if (eigenschaftwert == null) {
                    // Such a value keeps whatever HostId it carried before this call.
                    dctValues.Remove(value.Id.EndpointId);
                    continue;
                }

                // The translation XML below reads value.Id.HostId, so this assignment must happen
                // before it is built.
                value.Id.HostId = eigenschaftwert.kEigenschaftWert;
                value.ProductVariationId.HostId = eigenschaftwert.kEigenschaft;

                // Save ExtraCharges
                if (value.ExtraCharges.Any()) {
                    // Every surcharge in the list is passed, including the one without a customer
                    // group that already set fAufpreis above.
                    SaveVariationValueExtraCharges(value.ExtraCharges, eigenschaftwert, globalPreiseErzeugen);
                }

                // Save Invisibilities
                if (value.Invisibilities.Any()) {
                    SaveVariationValueInvisibilities(value.Invisibilities, eigenschaftwert);
                }
            }

            // Variation i18n save
            var i18nValues = string.Join(Environment.NewLine, values.Where(value => value.I18ns.Any() && (value.Id.EndpointId == null || dctValues.ContainsKey(value.Id.EndpointId)))
                                                                    .SelectMany(value => value.I18ns.Where(i18n => !string.IsNullOrEmpty(i18n.Name)).Select(sp =>
                                                                        new XElement("ConnectorEigenschaftWertSprache",
                                                                            new XElement("kEigenschaftWert", value.Id.HostId),
                                                                            new XElement("kSprache", ConnectorSpecialValueGetter.Instance.GetLanguageKey(sp.LanguageISO, value.I18ns)),
                                                                            new XElement("cName", sp.Name)
                                                                        ).ToString()
                                                                    ))
                );

            // Only pairs of kEigenschaftWert and kSprache with no stored name reach the temp
            // table, so existing translations are never changed. Values without an EndpointId are
            // included with the HostId they already carry, and empty names were dropped. GROUP BY
            // with MAX keeps one name when the input has several for one pair, e.g. "Red" and
            // "Rot" for the same language leaves "Rot".
            var valuei18nCommand = new SqlCommand(@"
IF(OBJECT_ID('tempdb..#ConnectorEigenschaftWertSprache') IS NOT NULL)
BEGIN
	DROP TABLE #ConnectorEigenschaftWertSprache;
END;
CREATE TABLE #ConnectorEigenschaftWertSprache(kEigenschaftWert INT, kSprache INT, cName NVARCHAR(255));

INSERT INTO #ConnectorEigenschaftWertSprache(kEigenschaftWert, kSprache, cName)
SELECT  ConnectorEigenschaftWertSprache.ID.value('kEigenschaftWert[1]', 'INT'),
        ConnectorEigenschaftWertSprache.ID.value('kSprache[1]', 'INT'),
        ConnectorEigenschaftWertSprache.ID.value('cName[1]', 'NVARCHAR(255)')
FROM @xConnectorEigenschaftWertSprache.nodes('ConnectorEigenschaftWertSprache') AS ConnectorEigenschaftWertSprache(ID)
LEFT JOIN dbo.tEigenschaftWertSprache ON dbo.tEigenschaftWertSprache.kEigenschaftWert = ConnectorEigenschaftWertSprache.ID.value('kEigenschaftWert[1]', 'INT')
        AND dbo.tEigenschaftWertSprache.kSprache = ConnectorEigenschaftWertSprache.ID.value('kSprache[1]', 'INT')
WHERE dbo.tEigenschaftWertSprache.kEigenschaftWert IS NULL;

INSERT INTO dbo.tEigenschaftWertSprache(kEigenschaftWert, kSprache, cName)
SELECT #ConnectorEigenschaftWertSprache.kEigenschaftWert, #ConnectorEigenschaftWertSprache.kSprache, MAX(#ConnectorEigenschaftWertSprache.cName)
FROM #ConnectorEigenschaftWertSprache
GROUP BY #ConnectorEigenschaftWertSprache.kEigenschaftWert, #ConnectorEigenschaftWertSprache.kSprache;");

            var xConnectorEigenschaftWertSprache = new SqlParameter("@xConnectorEigenschaftWertSprache", System.Data.SqlDbType.Xml) {
                Direction = System.Data.ParameterDirection.Input,
                Value = i18nValues
            };
            valuei18nCommand.Parameters.Add(xConnectorEigenschaftWertSprache);
            // Runs after the surcharge and visibility loop, using the keys written there.
            DB.executeNonQuery(valuei18nCommand);
        }

        /// <summary>
        /// Adds one visibility row per customer group for the current shop when none exists;
        /// existing rows are left unchanged.
        /// </summary>
        private void SaveVariationValueInvisibilities(IEnumerable<ProductVariationValueInvisibility> invisibilities, cylatroEigenschaftwert eigenschaftwert) {
            foreach (var invisibility in invisibilities) {
                // The group key is resolved from the group's EndpointId within the current shop.
                var kKundengruppe = ConnectorSpecialValueGetter.Instance.GetCustomerGroupKey(invisibility.CustomerGroupId.EndpointId, _shop.kShop);
                var dbSichtbarkeit = eigenschaftwert.Sichtbarkeiten.FirstOrDefault(item => item.kKundenGruppe == kKundengruppe);

                // An existing row for this group ends the work for this entry, so nothing of it is
                // updated.
                if (dbSichtbarkeit != null) continue;

                dbSichtbarkeit = new cylatroEigenschaftwertsichtbarkeit {
                    kKundenGruppe = kKundengruppe,
                    kEigenschaftWert = eigenschaftwert.kEigenschaftWert,
                    kShop = _shop.kShop
                };
                dbSichtbarkeit.Save();
                // Adding the new row to the in-memory list lets a later entry for the same group
                // in this call find it on the lookup above and be skipped.
                eigenschaftwert.Sichtbarkeiten.Add(dbSichtbarkeit);
            }
        }

        /// <summary>
        /// Each surcharge is written for the current shop and, when globalPreiseErzeugen is true,
        /// again with shop key 0; e.g. shop 3 gives rows for (group, 3) and (group, 0).
        /// </summary>
        private void SaveVariationValueExtraCharges(IEnumerable<ProductVariationValueExtraCharge> extraCharges, cylatroEigenschaftwert eigenschaftwert, bool globalPreiseErzeugen) {
            foreach (var extra in extraCharges) {
                var kKundengruppe = ConnectorSpecialValueGetter.Instance.GetCustomerGroupKey(extra.CustomerGroupId.EndpointId, _shop.kShop);
                SaveVariationsAufpreise(eigenschaftwert, kKundengruppe, _shop.kShop, extra);
                if (globalPreiseErzeugen) {
                    SaveVariationsAufpreise(eigenschaftwert, kKundengruppe, 0, extra);
                }
            }
        }

        /// <summary>
        /// Looks up the record's surcharge by customer group and shop together, so the
        /// shop-specific row and the shop-0 row are handled independently.
        /// </summary>
        private void SaveVariationsAufpreise(cylatroEigenschaftwert eigenschaftwert, int kKundengruppe, int kShop, ProductVariationValueExtraCharge extraCharge) {
            var dbAufpreis = eigenschaftwert.Aufpreise.FirstOrDefault(item => item.kKundenGruppe == kKundengruppe && item.kShop == kShop);

            // An existing row returns at once, so a changed net surcharge is not written to it.
            if (dbAufpreis != null) return;

            dbAufpreis = new cylatroEigenschaftwertaufpreis {
                kKundenGruppe = kKundengruppe,
                kEigenschaftWert = eigenschaftwert.kEigenschaftWert,
                kShop = kShop,
                fAufpreisNetto = extraCharge.ExtraChargeNet
            };
            dbAufpreis.Save();
            // Adding to the list makes the second call for shop 0, and any repeated group in the
            // same run, see this row.
            eigenschaftwert.Aufpreise.Add(dbAufpreis);
        }

    }
}
