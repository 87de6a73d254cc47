/*
 * Maps one connector product's data onto the Wawi article tables: per-language delivery status
 * names, article lookup by SKU or host id, net price choice and currency conversion,
 * characteristic links, special prices, attributes and customer or customer-group prices. The
 * methods share the instance state _shop, the currency records _shopWährung and _wawiWährung, the
 * delivery-status cache _lieferstatus and a lazily created _attributeSaver. For special prices,
 * SaveArtikelsonderpreis must run before SaveSonderpreis, because each detail row takes its
 * kArtikelSonderpreis from the header that call returns. SaveSpecifics first deletes all of the
 * article's characteristic rows and then inserts the new ones.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Xml.Linq;
using prireTec;
using prireTec.classes.ConnectorClasses;
using prireTec.classes.ConnectorClasses.AdditionalClasses;
using prireTec.classes.ConnectorClasses.Interfaces;
using prireTec.classes.solsaTec;
using CYLATRO.Shared.Extensions;

#endregion

namespace melveFen.ControllerClasses.Connector.Abgleich.SaveClasses
{
    public partial class ProductSaver : EntitySaver
    {
        /// <summary>
        ///     Speichert Lieferstatus, falls vorhanden
        /// </summary>
        /// <param name="i18Ns"></param>
        private int CreateLieferstatus(IEnumerable<ProductI18n> i18Ns)
        {
            // A value of 0 means no delivery-status key exists yet. The key is fetched from
            // spGetAndUpdatePK only once, on the first language that resolves, so every language
            // of this product shares one kLieferStatus.
            var kLieferstatus = 0;
            // The list is built once because it is both iterated and passed to GetLanguageKey for
            // every entry.
            var list = i18Ns.ToList();
            foreach (var i18N in list)
            {
                var kSprache = ConnectorSpecialValueGetter.Instance.GetLanguageKey(i18N.LanguageISO, list);
                // A language without a key is skipped. If no language resolves, the method returns
                // 0 and saves nothing.
                if (kSprache <= 0) continue;

                if (kLieferstatus == 0)
                    kLieferstatus =
                        int.Parse(StoredProcedures.GetScalar("spGetAndUpdatePK",
                            "tLieferStatus"));
                var kAktuellerLieferstatus = kLieferstatus;
                // The cache is keyed by language and status key, so each language gets at most one
                // row per key.
                var lieferstatus =
                    _lieferstatus.FirstOrDefault(item =>
                        item.kSprache == kSprache && item.kLieferStatus == kAktuellerLieferstatus);
                // An uncached pair is saved with that language's DeliveryStatus text and added to
                // _lieferstatus, so later calls in the same run find it instead of saving it
                // again.
                if (lieferstatus == null)
                {
                    var cylatroLieferstatus = new cylatroLieferstatus
                    {
                        kSprache = kSprache,
                        kLieferStatus = kLieferstatus,
                        cName = i18N.DeliveryStatus
                    };
                    cylatroLieferstatus.Save();
                    _lieferstatus.Add(cylatroLieferstatus);
                }
                else
                {
                    kLieferstatus = lieferstatus.kLieferStatus;
                }
            }

            // Returns the shared key, or 0 when no language had a key.
            return kLieferstatus;
        }

        /// <summary>
        ///     Prüft ob Artikel in der Datenbank existiert
        ///     Wenn ja wird der Datenbank-Artikel zurückgegeben
        ///     Wenn nein wird ein neuer Artikel zurückgegeben
        /// </summary>
        /// <param name="product"></param>
        /// <param name="doppelteArtikelnummer"></param>
        /// <returns></returns>
        private jallaZa TryGetArtikel(Product product, out bool doppelteArtikelnummer)
        {
            doppelteArtikelnummer = false;
            // A null Sku is searched as an empty string. Only the first article with that article
            // number is used.
            var artikel = jallaZaList.FindByArtNr(product.Sku ?? "").FirstOrDefault();
            // With no SKU match, a positive HostId loads the article by that key.
            if (artikel == null && product.Id.HostId > 0)
            {
                artikel = new jallaZa(product.Id.HostId);
            }
            else if (artikel != null && artikel.kArtikel != product.Id.HostId)
            {
                // A SKU match that belongs to a different kArtikel than the HostId marks a
                // duplicate. The matched article is still returned. Only the warning text depends
                // on ArtikelMergen in the first shop configuration.
                doppelteArtikelnummer = true;
                var message = $"Artikelnummer '{artikel.cArtNr}' ist bereits vorhanden.";
                if (_shop.Konfiguration.FirstOrEmpty().ArtikelMergen)
                {
                    message = $"{message} {"Der Wawi-Artikel wird aktualisiert."}";
                }
                else
                {
                    message = $"{message} {"Die beiden Artikel werden verknüpft."}";
                }

                Warn(message);
            }

            // With no SKU match and no positive HostId, a new, empty article is returned.
            return artikel ?? new jallaZa();
        }

        /// <summary>
        ///     Get Price for Standardcustomergroup
        /// </summary>
        /// <param name="prices"></param>
        /// <returns></returns>
        private decimal GetDefaultPrice(List<ProductPrice> prices)
        {
            var preisNetto = 0.0m;
            // Grundpreis
            var price = prices.FirstOrDefault(item =>
                item.CustomerGroupId == null || string.IsNullOrEmpty(item.CustomerGroupId.EndpointId));
            // A price with no customer group, or with an empty EndpointId, counts as the base
            // price and its first item's NetPrice is taken. If that price has no items, the result
            // stays 0 and the customer-group fallback is not tried.
            if (price != null)
            {
                var item = price.Items.FirstOrDefault();
                if (item != null)
                {
                    preisNetto = (decimal)item.NetPrice;
                }
            }
            else
            {
                preisNetto = GetDefaultPriceFromCustomerGroup(prices);
            }

            // Both paths go through the currency conversion, including the 0 result.
            return GetPriceForWawiCurrency(preisNetto);
        }

        /// <summary>
        ///     Umrechnung des Preises in Wawi-Währung
        /// </summary>
        /// <param name="price"></param>
        /// <returns></returns>
        private decimal GetPriceForWawiCurrency(decimal price)
        {
            var preisNetto = price;
            // Umrechnung Shop-Währung in Wawi-Währung
            if (!string.IsNullOrEmpty(_shopWährung.cEAMapping)
                && !string.IsNullOrEmpty(_wawiWährung.cEAMapping)
                && !string.Equals(_shopWährung.cEAMapping, _wawiWährung.cEAMapping,
                    StringComparison.CurrentCultureIgnoreCase))
            {
                // Conversion happens only when both currency mappings are set and differ, ignoring
                // case. For example, 11.00 with fFaktor 1.1 gives 10.00. A factor of 0 throws
                // DivideByZeroException.
                preisNetto = price / (decimal)_shopWährung.fFaktor;
            }

            return preisNetto;
        }

        /// <summary>
        /// Fallback net price taken from the shop's standard customer group. It returns 0 whenever
        /// a step below finds nothing.
        /// </summary>
        private decimal GetDefaultPriceFromCustomerGroup(IEnumerable<ProductPrice> prices)
        {
            var preisNetto = 0.0m;
            // The standard group must be one of the shop's groups that also appears in
            // Kundengruppenmapping and has IstStandard set. The first such group wins.
            var standardKundengruppe =
                _shop.Kundengruppen.Where(item =>
                        _shop.Kundengruppenmapping.Select(kg => kg.kKundengruppe).Contains(item.kKundenGruppe))
                    .FirstOrDefault(item => item.IstStandard);
            if (standardKundengruppe != null)
            {
                var mappingGruppe =
                    drameTormappingkundengruppeList.FindByShop(_shop).FirstOrDefault(
                        item => item.kKundengruppe == standardKundengruppe.kKundenGruppe);

                if (mappingGruppe != null)
                {
                    // The shop-side key cPKShop from the mapping is matched against each price's
                    // EndpointId.
                    var priceData = prices.FirstOrDefault(item => item.CustomerGroupId.EndpointId == mappingGruppe.cPKShop);
                    if(priceData != null && priceData.Items != null && priceData.Items.Any())
                    {
                        preisNetto = (decimal)priceData.Items.FirstOrEmpty().NetPrice;
                    }
                }
            }

            return preisNetto;
        }

        private void SaveSpecifics(
            IEnumerable<ProductSpecific> specifics,
            jallaZa artikel)
        {
            // Only specifics whose characteristic and value both have a positive host id are kept.
            // Each becomes a separate XML element, and the elements are joined by newlines into
            // one fragment.
            var specificsString = string.Join(
                Environment.NewLine,
                specifics
                    .Where(sp => sp.Id.HostId > 0 && sp.SpecificValueId.HostId > 0)
                    .Select(
                        sp => new XElement(
                            "ConnectorArtikelmerkmal",
                            new XElement("kMerkmal", sp.Id.HostId),
                            new XElement("kMerkmalWert", sp.SpecificValueId.HostId),
                            new XElement("kArtikel", artikel.kArtikel)).ToString()));

            // All existing links are deleted first, so characteristics missing from the input are
            // removed from the article.
            DB.executeCommandSQL(
                "\r\nDELETE FROM dbo.tArtikelMerkmal\r\nWHERE tArtikelMerkmal.kArtikel = @Artikel",
                new pelriTix("Artikel", artikel.kArtikel));
            // The temp table is dropped if it already exists on this connection. The LEFT JOIN
            // with IS NULL skips links already present in tArtikelMerkmal, and GROUP BY collapses
            // duplicates in the input so each triple is inserted once.
            var command = new SqlCommand(
                @"
IF(OBJECT_ID('tempdb..#ConnectorArtikelmerkmale') IS NOT NULL)
BEGIN
	DROP TABLE #ConnectorArtikelmerkmale;
END;
CREATE TABLE #ConnectorArtikelmerkmale(kMerkmal INT, kMerkmalWert INT, kArtikel INT);

INSERT INTO #ConnectorArtikelmerkmale(kMerkmal, kMerkmalWert, kArtikel)
SELECT ConnectorArtikelmerkmal.ID.value('kMerkmal[1]', 'INT'),
        ConnectorArtikelmerkmal.ID.value('kMerkmalWert[1]', 'INT'),
        ConnectorArtikelmerkmal.ID.value('kArtikel[1]', 'INT')
FROM @xConnectorArtikelmerkmal.nodes('ConnectorArtikelmerkmal') AS ConnectorArtikelmerkmal(ID)
LEFT JOIN dbo.tArtikelMerkmal ON dbo.tArtikelMerkmal.kMerkmal = ConnectorArtikelmerkmal.ID.value('kMerkmal[1]', 'INT')
        AND dbo.tArtikelMerkmal.kMerkmalWert = ConnectorArtikelmerkmal.ID.value('kMerkmalWert[1]', 'INT')
        AND dbo.tArtikelMerkmal.kArtikel = ConnectorArtikelmerkmal.ID.value('kArtikel[1]', 'INT')
WHERE dbo.tArtikelMerkmal.kMerkmal IS NULL;

INSERT INTO dbo.tArtikelMerkmal(kMerkmal, kMerkmalWert, kArtikel)
SELECT #ConnectorArtikelmerkmale.kMerkmal, #ConnectorArtikelmerkmale.kMerkmalWert, #ConnectorArtikelmerkmale.kArtikel
FROM #ConnectorArtikelmerkmale
GROUP BY #ConnectorArtikelmerkmale.kMerkmal, #ConnectorArtikelmerkmale.kMerkmalWert, #ConnectorArtikelmerkmale.kArtikel;");
            // Passing the fragment as an Xml parameter lets nodes() shred it on the server in one
            // statement.
            var xConnectorArtikelmerkmal = new SqlParameter(
                "@xConnectorArtikelmerkmal", SqlDbType.Xml, 0) { Direction = ParameterDirection.Input, Value = specificsString};
            command.Parameters.Add(xConnectorArtikelmerkmal);
            DB.executeNonQuery(command);
        }

        private void SaveSpecialPrices(
            IEnumerable<ProductSpecialPrice> specialPrices,
            jallaZa artikel,
            bool globalePreiseErzeugen)
        {
            // Every special price writes to the same header, the article's first one, so a later
            // entry overwrites an earlier one. Details are written for the current shop and, if
            // requested, a second time with kShop 0.
            foreach (var productSpecialPrice in specialPrices)
            {
                var artikelsonderpreis = SaveArtikelsonderpreis(artikel, productSpecialPrice);
                SaveSonderpreis(artikelsonderpreis, productSpecialPrice, _shop.kShop);
                if (globalePreiseErzeugen)
                {
                    SaveSonderpreis(artikelsonderpreis, productSpecialPrice, 0);
                }
            }
        }

        /// <summary>
        /// fügt einen leeren Sonderpreis mit Aktiv = false ein
        /// </summary>
        /// <param name="artikel"></param>
        private void SaveEmptySpecialPrice(jallaZa artikel)
        {
            // Runs only when the article has no special price yet. The saved inactive record is
            // not added to artikel.Sonderpreise.
            if (artikel.Sonderpreise.FirstOrDefault() == null)
            {
                new jallaZasonderpreis
                {
                    kArtikel = artikel.kArtikel,
                    IstAktiv = false,
                    dStart = DateTime.Now,
                    nAnzahl = 0,
                    IstDatum = false,
                    IstAnzahl = false
                }.Save();
            }
        }

        private jallaZasonderpreis SaveArtikelsonderpreis(jallaZa artikel, ProductSpecialPrice productSpecialPrice)
        {
            // End dates before 1800-01-01 are treated as absent.
            if (productSpecialPrice.ActiveUntilDate != null && productSpecialPrice.ActiveUntilDate < new DateTime(1800,1,1))
            {
                productSpecialPrice.ActiveUntilDate = null;
            }

            // An article keeps at most one header. The first existing one is updated, otherwise a
            // new one is created.
            var artikelsonderpreis = artikel.Sonderpreise.FirstOrDefault() ?? new jallaZasonderpreis();
            artikelsonderpreis.kArtikel = artikel.kArtikel;
            artikelsonderpreis.IstAktiv = productSpecialPrice.IsActive;
            // Start date rule: use the from date if given. Otherwise, when only an end date
            // exists, use now if the end is in the future; if the end is already past, use the end
            // itself (ending yesterday gives start = end = yesterday). With neither date, use
            // DateTime.MinValue.
            if (productSpecialPrice.ActiveFromDate != null)
            {
                artikelsonderpreis.dStart = productSpecialPrice.ActiveFromDate.Value;
            }
            else if (productSpecialPrice.ActiveUntilDate != null)
            {
                if(productSpecialPrice.ActiveUntilDate > DateTime.Now)
                {
                    artikelsonderpreis.dStart = DateTime.Now;
                }
                else
                {
                    artikelsonderpreis.dStart = productSpecialPrice.ActiveUntilDate.Value;
                }
            }
            else
            {
                artikelsonderpreis.dStart = DateTime.MinValue;
            }

            // DateTime.MinValue stands for no end date.
            artikelsonderpreis.dEnde = productSpecialPrice.ActiveUntilDate ?? DateTime.MinValue;
            artikelsonderpreis.nAnzahl = productSpecialPrice.StockLimit;
            artikelsonderpreis.IstDatum = productSpecialPrice.ConsiderDateLimit;
            artikelsonderpreis.IstAnzahl = productSpecialPrice.ConsiderStockLimit;
            artikelsonderpreis.Save();
            // A newly created header is added to the collection so that later calls reuse it
            // instead of creating another one.
            if (!artikel.Sonderpreise.Any())
            {
                artikel.Sonderpreise.Add(artikelsonderpreis);
            }

            return artikelsonderpreis;
        }

        private void SaveSonderpreis(jallaZasonderpreis artikelsonderpreis, ProductSpecialPrice productSpecialPrice,
            int kShop)
        {
            foreach (var item in productSpecialPrice.Items)
            {
                // The customer group is always resolved against _shop.kShop, even when kShop is 0,
                // so global rows use the same group key as the shop rows.
                var kKundengruppe =
                    ConnectorSpecialValueGetter.Instance.GetCustomerGroupKey(item.CustomerGroupId.EndpointId,
                        _shop.kShop);
                // Each detail row is identified by customer group and shop. An existing row is
                // updated, otherwise a new one is attached to the header.
                var sonderpreise = artikelsonderpreis.SonderpreisDetails.FirstOrDefault(
                    currentItem => currentItem.kKundenGruppe == kKundengruppe && currentItem.kShop == kShop);
                if (sonderpreise == null)
                {
                    sonderpreise = new cylatroSonderpreise
                    {
                        kArtikelSonderpreis = artikelsonderpreis.kArtikelSonderpreis,
                        kKundenGruppe = kKundengruppe,
                        kShop = kShop
                    };
                    artikelsonderpreis.SonderpreisDetails.Add(sonderpreise);
                }

                // Every special net price is converted with the same rule as the default price.
                sonderpreise.fNettoPreis = (double)GetPriceForWawiCurrency((decimal)item.PriceNet);
                sonderpreise.Save();
            }
        }

        private void SaveAttributes(IEnumerable<ProductAttr> attributes, jallaZa artikel)
        {
            // The saver is created on first use and reused for later products.
            if (_attributeSaver == null)
            {
                _attributeSaver = new AttributeSaver();
            }

            _attributeSaver.SaveProductAttributes(attributes, _shop, artikel.kArtikel);
        }

        private void SavePrices(IEnumerable<ProductPrice> prices, jallaZa artikel, bool globalePreiseErzeugen)
        {
            foreach (var price in prices)
            {
                // The customer key is looked up only for a positive customer HostId. Otherwise it
                // stays 0.
                var kKunde = 0;
                if (price.CustomerId.HostId > 0)
                {
                    kKunde = ConnectorSpecialValueGetter.Instance.GetCustomerKey(price.CustomerId.HostId, _shop.kShop);
                }

                var kKundengruppe =
                    ConnectorSpecialValueGetter.Instance.GetCustomerGroupKey(price.CustomerGroupId.EndpointId,
                        _shop.kShop);
                // Prices that map to neither a customer group nor a customer are skipped.
                if (kKundengruppe > 0 || kKunde > 0)
                {
                    // With globalePreiseErzeugen, the price is stored only once with kShop 0, not
                    // also for the shop, unlike special prices, which get both rows.
                    if (globalePreiseErzeugen)
                        SavePreis(artikel, kKundengruppe, kKunde, 0, price);
                    else
                        SavePreis(artikel, kKundengruppe, kKunde, _shop.kShop, price);
                }
            }
        }
    }
}
