/*
 * Checks the eBay listing lists against a fake connection that SetUp swaps into DB.Verbindung and
 * TearDown puts back. Most tests fill the shared angebote table through Angebot, build a data
 * source or control and resume it. They then check both the rows that come back and the SQL text
 * and parameters recorded in fake.Statements. Farbe renders one cell to read its background
 * colour, and Warten pumps the message loop until an asynchronously loaded list or query shows up.
 * The shipping-dialog tests install their own fake instead of the shared one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Forms;
using melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models;
using melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models.Einzustellend;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models.Laufend;
using melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models.Marketing;
using melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models.NichtLaufend;
using melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models.Vorlagen;
using melveFen.Forms.Marktplatzverwaltung.EbayZuAktualisierendeAngebotsListe.Forms;
using melveFen.Forms.Marktplatzverwaltung.EbayZuAktualisierendeAngebotsListe.Models;
using NUnit.Framework;
using prireTec;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository.Enums;

namespace melveFen.Tests
{
    /// <summary>
    /// The eBay listing lists of the marketplace management (running, ended, marketing, templates, to be listed) on a faked
    /// connection: each list reads only the listings of its node, narrowed by its filter control's fields as parameters, and
    /// its rows show and colour them by the first commit's rules; the offers-to-update list shows the queued listings with
    /// their change groups.
    /// </summary>
    [TestFixture]
    public class EbayAngebotslistenTests
    {
        /// <summary>
        /// Holds the connection factory that was in place before SetUp so TearDown can restore it;
        /// without this, later fixtures would keep reading this fixture's fake.
        /// </summary>
        private Func<System.Data.Common.DbConnection> _verbindung;
        /// <summary>
        /// The fake every data source reads through by default. A test may replace it, and
        /// Anweisungen snapshots its Statements under a lock because the lists load while the test
        /// is waiting.
        /// </summary>
        private FakeConnection fake;
        /// <summary>
        /// Rows returned for every query starting with SELECT ebay_item.kItem. Angebot creates its
        /// columns on first use and appends one row per call.
        /// </summary>
        private DataTable angebote;

        [SetUp]
        public void Database()
        {
            _verbindung = DB.Verbindung;
            angebote = new DataTable();
            // Count queries get the current row count of angebote, listing queries get angebote
            // itself, and anything else gets null. For example, two Angebot calls make SELECT
            // COUNT(*) answer n = 2, which GetCount then reports.
            fake = new FakeConnection((sql, p) =>
            {
                if (sql.StartsWith("SELECT COUNT(*)"))
                    return FakeConnection.Row("n", angebote.Rows.Count);
                return sql.StartsWith("SELECT ebay_item.kItem") ? angebote : null;
            });
            // The lambda reads the field on each call, so reassigning fake inside a test also
            // redirects DB.Verbindung, as the offers-to-update test relies on.
            DB.Verbindung = () => fake;
        }

        [TearDown]
        public void Reset()
        {
            DB.Verbindung = _verbindung;
        }

        /// <summary>A listing row as the repository reads it; ListingType is eBay's name, Status and the rest as given.</summary>
        private void Angebot(int kItem, string itemId, string listingType, int variationen = 0, decimal reserviert = 0, string title = "Tischlampe")
        {
            // Keys and Values of one dictionary enumerate in matching order, so the values added
            // below line up with the columns. A null itemId becomes DBNull, which stands for a
            // listing without an eBay number.
            var werte = new Dictionary<string, object>
            {
                ["kItem"] = kItem, ["kArtikel"] = 7, ["kTemplate"] = 0, ["SiteID"] = 77, ["ItemID"] = (object)itemId ?? DBNull.Value, ["Title"] = title,
                ["TemplateName"] = "Lampen", ["nAngebotsmenge"] = 5, ["Quantity"] = 9, ["nVariationenAktiv"] = variationen,
                ["fVerfuegbarMinusPuffer"] = 12.0m, ["fReserviert"] = reserviert, ["StartPrice"] = 19.99m, ["SS_CurrentPrice"] = 4.5m,
                ["SS_HighBidderUserId"] = "bieter1", ["SS_BidCount"] = 3, ["Zusatzoptionen"] = DBNull.Value, ["Currency"] = "EUR",
                ["StartTime"] = new DateTime(2026, 3, 1), ["EndTime"] = new DateTime(2026, 3, 31), ["cPlannedStartTime"] = DBNull.Value,
                ["ListingDuration"] = "GTC", ["ListingType"] = listingType, ["TotalFees"] = 0.35m, ["cArtNr"] = "A-5",
                ["cEbayUserName"] = "haendler1", ["TopLevelDomain"] = "ebay.de"
            };
            // Columns are created only on the first call, so every later row must supply the same
            // keys in the same order.
            if (angebote.Columns.Count == 0)
                foreach (var name in werte.Keys)
                    angebote.Columns.Add(name, typeof(object));
            angebote.Rows.Add(werte.Values.ToArray());
        }

        /// <summary>
        /// Renders one cell through BeforeRender and returns the background it set; Color.Empty
        /// means the row left the cell uncoloured.
        /// </summary>
        private static Color Farbe(EbayAngebotViewmodelBase zeile, string spalte = "Angebotstitel")
        {
            var args = new ListViewRenderArgs { ColumnName = spalte };
            zeile.BeforeRender(args);
            return args.BackgroundColor;
        }

        [Test]
        public void TheMassChangeOfRunningListings_PutsTemplateArticleAndListingNumberUpFront_AndOffersEveryOtherColumnHiddenOnce()
        {
            using (var lv = new talteNor.cylatroListViewEx.cylatroListViewEx { cylatroObjectType = typeof(prireTec.classes.solsaTec.cylatroEbay_item) })
            {
                // The helper fills lv's headers for a mass change of running listings; the test
                // only reads them back.
                new melveFen.Classes.EbayHelper.HeaderHelper(new melveFen.Classes.EbayHelper.Mode { bMassenAenderung = true, bAngeboteLaufende = true }, lv);

                var spalten = lv.getAvailableHeader();
                // Indices 7 to 9 of the header list must be template name, article number and
                // listing number, in that order.
                Assert.That(spalten.Skip(7).Take(3).Select(h => h.Name), Is.EqualTo(new[] { "Vorlagenname", "Artikelnummer", "Angebotsnummer" }));
                var preis = spalten.Single(h => h.Name == "Angebotspreis");
                Assert.That(preis.EditMode, Is.EqualTo(talteNor.cylatroListViewEx.cylatroListViewExHeader.cylatroListViewExHeaderSelect.Alphanumeric));
                Assert.That(spalten.Select(h => h.HeaderID), Is.Unique);
                // sichtbar counts the leading run of standard-visible columns. The next assert
                // needs at least one column after that run and none of them visible, so all
                // visible columns must come first. Its message prints the flags as 1/0 to show
                // where the order breaks.
                int sichtbar = spalten.TakeWhile(h => h.StdVisible).Count();
                Assert.That(spalten.Skip(sichtbar).Select(h => h.StdVisible), Has.None.True.And.Not.Empty, string.Join(",", spalten.Select(h => h.StdVisible ? "1" : "0")));
            }
        }

        [Test]
        public void TheMassChangesShippingDialog_OpensWithCountriesAndPayments_AndWithNoServiceChosenOnlyClearsTheListingsOptions()
        {
            // A separate fake that knows only the shipping countries and payment methods, with one
            // row each; every other query gets null.
            var dialogDaten = new FakeConnection((sql, p) =>
            {
                if (sql.StartsWith("SELECT * FROM ebay_de_versandlaender"))
                    return FakeConnection.Row("kEbay_de_versandlaender", 1, "ShippingLocation", "AT", "Description", "Österreich");
                if (sql.StartsWith("SELECT PaymentOption, DisplayText FROM ebay_de_zahlungsmethoden"))
                    return FakeConnection.Row("PaymentOption", "PayPal", "DisplayText", "PayPal");
                return null;
            });
            DB.Verbindung = () => dialogDaten;
            using (var dialog = new melveFen.Forms.Ebay.Plattform.MassenAenderung.VersanddatenZahlungsmethoden(new List<int> { 5, 6 }))
            {
                dialog.Show();
                var zahlungen = (System.Windows.Forms.TableLayoutPanel)dialog.Controls.Find("oPaymentTableLayoutPanel", true).Single();
                Assert.That(zahlungen.Controls.Cast<System.Windows.Forms.Control>().Select(c => c.Text), Is.EqualTo(new[] { "PayPal" }));
                var laender = (talteNor.cylatroListViewEx.cylatroListViewEx)dialog.Controls.Find("oShippingLocationsListView", true).Single();
                Assert.That(laender.DataObjectList.Count, Is.EqualTo(1));

                // With no shipping-option radio chosen, the SQL only empties both option tables
                // for items 5 and 6 and then recalculates the listings' shipping costs.
                Assert.That(dialog.getSqlForLinkingTables(new List<int> { 5, 6 }), Is.EqualTo("DELETE FROM xEbay_ShippingServiceOptions WHERE fkEbayItem IN (5,6);"
                    + "DELETE FROM xEbay_InternationalShippingServiceOption WHERE fkEbayItem IN (5,6);"
                    + "exec dbo.setCalculatedShippingCostInEbayItemsFromShippingServiceOptionsTableCOALESCE ;"));
                // No SELECT TOP query may be sent, meaning no new keys are fetched when nothing is
                // inserted.
                Assert.That(dialogDaten.Statements.Select(st => st.Key), Has.None.Contains("SELECT TOP"));
            }
        }

        [Test]
        public void TheMassChangesShippingDialog_WritesAChosenDomesticServiceForEveryListing_UnderTheNextKeys()
        {
            var dialogDaten = new FakeConnection((sql, p) =>
            {
                if (sql.StartsWith("SELECT * FROM ebay_de_versandarten WHERE InternationalService = 0"))
                    return FakeConnection.Row("ShippingServiceID", 7, "Description", "DHL Paket", "InternationalService", 0);
                // As SQL Server names the column: by its alias, else not at all.
                if (sql.StartsWith("SELECT TOP 2 pk + 1"))
                    return FakeConnection.Row(sql.Contains(" AS pk ") ? "pk" : "", 41);
                // Every other query, including the payment-method lookup, gets no rows here.
                return null;
            });
            DB.Verbindung = () => dialogDaten;
            using (var dialog = new melveFen.Forms.Ebay.Plattform.MassenAenderung.VersanddatenZahlungsmethoden(new List<int> { 5, 6 }))
            {
                dialog.Show();
                ((System.Windows.Forms.RadioButton)dialog.Controls.Find("rWithOwnShippingOptions", true).Single()).Checked = true;
                ((System.Windows.Forms.ComboBox)dialog.Controls.Find("oFirstServiceComboBox", true).Single()).SelectedIndex = 1;

                string sql = dialog.getSqlForLinkingTables(new List<int> { 5, 6 });

                // The fake answers the key query with 41, and the asserts expect 41 for item 5 and
                // 42 for item 6. The keys count up from the fetched start, one per listing.
                // Because the fake names the column only when the query uses the alias pk, the
                // dialog must read the key by that alias.
                Assert.That(sql, Does.Contain("INSERT INTO xEbay_ShippingServiceOptions(pk,fkEbayItem,ShippingServiceID,ShippingServiceAdditionalCost,ShippingServiceCost,ShippingServicePriority) VALUES(41, 5, ")
                    .And.Contain("VALUES(42, 6, "));
            }
        }

        [Test]
        public void TheMassChangesShippingDialog_WritesAChosenInternationalService_InPlaceOfTheListingsOldOnes()
        {
            var dialogDaten = new FakeConnection((sql, p) =>
            {
                if (sql.StartsWith("SELECT * FROM ebay_de_versandarten WHERE InternationalService = 1"))
                    return FakeConnection.Row("ShippingServiceID", 9, "Description", "DHL Paket International", "InternationalService", 1);
                if (sql.StartsWith("SELECT TOP 2 pk + 1"))
                    return FakeConnection.Row("pk", 41);
                return null;
            });
            DB.Verbindung = () => dialogDaten;
            using (var dialog = new melveFen.Forms.Ebay.Plattform.MassenAenderung.VersanddatenZahlungsmethoden(new List<int> { 5, 6 }))
            {
                dialog.Show();
                ((System.Windows.Forms.RadioButton)dialog.Controls.Find("rWithInternationalOwnShippingOptions", true).Single()).Checked = true;
                ((System.Windows.Forms.ComboBox)dialog.Controls.Find("oServiceComboBoxForInternationalZoneShipping", true).Single()).SelectedIndex = 1;

                string sql = dialog.getSqlForLinkingTables(new List<int> { 5, 6 });

                // The old international options are deleted immediately before the new insert, so
                // the chosen service replaces the listings' previous ones instead of adding to
                // them.
                Assert.That(sql, Does.Contain("DELETE FROM xEbay_InternationalShippingServiceOption WHERE fkEbayItem IN (5,6);INSERT INTO xEbay_InternationalShippingServiceOption("));
            }
        }

        [Test]
        public void TheMassChangesShippingDialog_SavedWithACheckedPayment_WritesItQuotedIntoTheListingsPaymentMethods()
        {
            // Only the payment-method lookup is answered, so the dialog shows one checkbox.
            var dialogDaten = new FakeConnection((sql, p) => sql.StartsWith("SELECT PaymentOption, DisplayText FROM ebay_de_zahlungsmethoden")
                ? FakeConnection.Row("PaymentOption", "PayPal", "DisplayText", "PayPal") : null);
            DB.Verbindung = () => dialogDaten;
            using (var dialog = new melveFen.Forms.Ebay.Plattform.MassenAenderung.VersanddatenZahlungsmethoden(new List<int> { 5, 6 }))
            {
                dialog.Show();
                ((CheckBox)((TableLayoutPanel)dialog.Controls.Find("oPaymentTableLayoutPanel", true).Single()).Controls[0]).Checked = true;
                ((privaNix.cylatroDialogFooter)dialog.Controls.Find("oDialogFooter", true).Single()).getButton(privaNix.cylatroFooterType.Save).PerformClick();

                // Saving leaves the update text in lUpdateSqlsForEbayItem. The expected value
                // carries a trailing comma after the single checked option: 'PayPal,'.
                Assert.That(dialog.lUpdateSqlsForEbayItem, Has.Member("PaymentMethods = 'PayPal,'"));
            }
        }

        [Test]
        public void TheRunningListings_AreReadForTheirNode_AndShowTheCurrentBidOnlyForAuctions()
        {
            // Chinese is eBay's auction type and must map to ListingType.Auktion.
            Angebot(1, "110011", "Chinese");
            Angebot(2, "110022", "FixedPriceItem");
            var dataSource = new EbayLaufendeAngeboteDataSource();
            dataSource.Resume(false);

            var zeilen = dataSource.GetData().ToList();

            Assert.That(dataSource.GetCount(), Is.EqualTo(2));
            // The last listing query must restrict to running listings: type L, status 3, sent,
            // unplanned and with an eBay number.
            var abfrage = fake.Statements.Last(s => s.Key.StartsWith("SELECT ebay_item.kItem")).Key;
            Assert.That(abfrage, Does.Contain("ebay_item.Type = 'L' AND ebay_item.Status = 3 AND ebay_item.Sent = 'Y' AND ebay_item.kPlanung = 0 AND ebay_item.ItemID IS NOT NULL"));
            Assert.That(zeilen.Select(z => z.ListingType), Is.EqualTo(new[] { ListingType.Auktion, ListingType.FixedPriceItem }));
            // Only the auction shows its current price, with 4.5 formatted as N2; the fixed-price
            // row shows an empty string.
            Assert.That(zeilen.Select(z => z.CurrentPrice), Is.EqualTo(new[] { 4.5m.ToString("N2"), string.Empty }));
            Assert.That(zeilen[0].Business.StatusInfo.RawState, Is.EqualTo(EbayAngebotsRawState.Laufend));
            Assert.That(new object[] { zeilen[0].Title, zeilen[0].Artikelnummer, zeilen[0].EbayUserName, zeilen[0].Plattform, zeilen[0].Verfuegbar },
                Is.EqualTo(new object[] { "Tischlampe", "A-5", "haendler1", "ebay.de", 12.0m }));
            // A running listing's title cell stays uncoloured.
            Assert.That(Farbe(zeilen[0]), Is.EqualTo(Color.Empty));
        }

        [Test]
        public void TheListingsToBeListed_ShowInTheirList_AChosenOneIsReportedCanBeEditedAndGoesToTheMenusHandler_AndASearchForArticleOrEbayNumberGoesAsParameter()
        {
            // A null eBay number matches a listing that has not been listed yet.
            Angebot(1, null, "FixedPriceItem");
            var dataSource = new EbayEinzustellendeAngeboteDataSource();
            using (var form = new Form())
            {
                var control = new EbayEinzustellendeAngeboteControl { Dock = DockStyle.Fill };
                form.Controls.Add(control);
                form.Show();
                control.DataSource = dataSource;
                dataSource.Resume(true);
                // The list view is a private field declared on the base control, so it is reached
                // by reflection on EbayAngebotsListeControlBase.
                var listView = (DataListView)typeof(EbayAngebotsListeControlBase).GetField("dataListView", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control);
                // Rows arrive asynchronously; Warten pumps messages until the first row appears or
                // 30 seconds pass.
                Warten(() => listView.Items.Count > 0);

                Assert.That(listView.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(x => x.Text), Has.Member("Tischlampe"));
                var gewaehlt = new List<int>();
                // The handler is attached before the selection changes so it records the ids that
                // the event reports.
                control.ActionAngeboteSelectionChanged.Run += (sender, e) => gewaehlt = e.Element.Select(a => a.Id).ToList();
                // Clearing first makes the chosen item the only selection.
                listView.SelectedItems.Clear();
                listView.Items[0].Selected = true;
                Assert.That(gewaehlt, Is.EqualTo(new[] { 1 }));
                Assert.That(((talteNor.Actions.ElementAction<IList<EbayAngebotViewmodelBase>>)control.ActionAngebotBearbeiten).Enabled, Is.True);

                object menueArgs = null;
                // Only ArtikelOeffnen gets a handler, and the test expects it as the first
                // context-menu item, receiving the selected listing.
                control.InitializeContextMenuOptions(new Dictionary<EbayAngebotContextMenuOption, EventHandler> { [EbayAngebotContextMenuOption.ArtikelOeffnen] = (sender, e) => menueArgs = e });
                listView.ContextMenuStrip.Items[0].PerformClick();
                Assert.That(((talteNor.Actions.ActionRunEventArgs<IList<EbayAngebotViewmodelBase>>)menueArgs).Element.Select(a => a.Id), Is.EqualTo(new[] { 1 }));

                // The search box is found by its cue text among all nested controls of the filter.
                var suche = Alle(control).OfType<privaNix.SearchTextBox>().Single(s => s.CueText == MarktplatzEbayResources.EbayAngebotsListeFilterControl_SearchTextBox_Angebotsnummer);
                suche.Text = "A-5";
                suche.Suchen();
                // The test waits for a listing query carrying @p0, which shows the search term
                // went in as a parameter and not as inline text.
                Warten(() => Anweisungen().Any(a => a.Key.StartsWith("SELECT ebay_item.kItem") && a.Key.Contains("@p0")));

                var abfrage = Anweisungen().Last(a => a.Key.StartsWith("SELECT ebay_item.kItem") && a.Key.Contains("@p0"));
                Assert.That(abfrage.Key, Does.EndWith("ebay_item.Type = 'L' AND ebay_item.Sent = 'N' AND ebay_item.kPlanung = 0 AND (tArtikel.cArtNr LIKE @p0 OR ebay_item.ItemID LIKE @p0)"));
                // The term is wrapped for LIKE, so A-5 becomes %A-5%.
                Assert.That(abfrage.Value["@p0"], Is.EqualTo("%A-5%"));
            }
        }

        [Test]
        public void TheOffersToUpdate_ShowTheQueuedListingsChangeGroups_OfferTheErrorViewOnlyForOneWithReviseErrors_AndSearchArticleOrHanAsParameter()
        {
            // One column per change-group flag of a queued listing, plus nFehler and
            // nVariationenAktiv.
            var zeilen = new DataTable();
            foreach (var name in new[] { "kItem", "ItemID", "Title", "cArtNr", "TopLevelDomain", "cEbayUserName", "nVariationenAktiv", "nFehler", "nPreise",
                "nAngebotsmenge", "nKategorie", "nVersand", "nRueckgabe", "nZahlungsarten", "nBilderOderBeschreibung", "nVarkombisPreis", "nVarkombisNichtPreis",
                "nFahrzeugverwendungsliste", "nRest" })
                zeilen.Columns.Add(name, typeof(object));
            // Row 1 has variations off, nFehler 1, nPreise 1 and nVarkombisPreis 1. It must read
            // as Preise true and VarkombisPreis false, so the variation-price flag counts only
            // with variations active. Its title cell renders red.
            zeilen.Rows.Add(1, "110011", "Tischlampe", "A-5", "ebay.de", "haendler1", 0, 1, 1, 0, 0, 0, 0, 0, 0, 1, 0, 0, 0);
            // Row 2 has variations on, nPreise DBNull, nVersand 1 and nVarkombisPreis 1. It must
            // read as Preise false, VarkombisPreis true and Versand true, so DBNull counts as not
            // changed.
            zeilen.Rows.Add(2, "110012", "Stehlampe", "A-6", "ebay.de", "haendler1", 1, 0, DBNull.Value, 0, 0, 1, 0, 0, 0, 1, 0, 0, 0);
            // Replacing fake redirects DB.Verbindung through the SetUp lambda. This fake answers
            // only the offers-to-update query.
            fake = new FakeConnection((sql, p) => sql.StartsWith("SELECT ebay_item.kItem, ebay_item.ItemID, ebay_item.Title, tArtikel.cArtNr") ? zeilen : null);
            var dataSource = new EbayZuAktualisierendeAngebotListeDatasource();
            using (var form = new Form())
            {
                var control = new EbayZuAktualisierendeAngeboteControl { Dock = DockStyle.Fill };
                form.Controls.Add(control);
                form.Show();
                control.DataSource = dataSource;
                dataSource.Resume(true);
                // Here the field is declared on the offers-to-update control itself.
                var listView = (DataListView)typeof(EbayZuAktualisierendeAngeboteControl).GetField("dataListView", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control);
                Warten(() => listView.Items.Count == 2);

                // The list reads the queue of changed running listings joined to ebay_item by
                // kItem.
                Assert.That(Anweisungen().Last().Key, Does.Contain("FROM dbo.ebay_geaenderte_laufende_angebote").And.Contain("JOIN dbo.ebay_item ON ebay_item.kItem = ebay_geaenderte_laufende_angebote.kItem"));
                var angebote = dataSource.GetData().OrderBy(a => a.Id).ToList();
                Assert.That(new[] { angebote[0].Preise, angebote[0].VarkombisPreis, angebote[0].Versand }, Is.EqualTo(new[] { true, false, false }));
                Assert.That(new[] { angebote[1].Preise, angebote[1].VarkombisPreis, angebote[1].Versand }, Is.EqualTo(new[] { false, true, true }));
                var args = new ListViewRenderArgs { ColumnName = "Angebotstitel" };
                angebote[0].BeforeRender(args);
                Assert.That(args.BackgroundColor, Is.EqualTo(Color.Red));

                var fehleransicht = control.ActionFehleransicht;
                foreach (var kItem in new[] { 1, 2 })
                {
                    listView.SelectedItems.Clear();
                    listView.Items.Cast<ListViewItem>().Single(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Any(x => x.Text == (kItem == 1 ? "Tischlampe" : "Stehlampe"))).Selected = true;
                    // The error view may be enabled only for item 1, the one with nFehler 1.
                    Assert.That(fehleransicht.Enabled, Is.EqualTo(kItem == 1));
                }

                var suche = Alle(control).OfType<privaNix.SearchTextBox>().Single(s => s.CueText == MarktplatzEbayResources.EbayZuAktualisierendeAngebotsListeFilterControl_SearchTextBox_ArtikelnummerHan);
                suche.Text = "A-5";
                suche.Suchen();
                Warten(() => Anweisungen().Any(a => a.Key.Contains("@p0")));

                var abfrage = Anweisungen().Last(a => a.Key.Contains("@p0"));
                // The search matches article number or HAN through one parameter, and the query
                // keeps its ordering by title.
                Assert.That(abfrage.Key, Does.EndWith("WHERE (tArtikel.cArtNr LIKE @p0 OR tArtikel.cHAN LIKE @p0) ORDER BY ebay_item.Title"));
                Assert.That(abfrage.Value["@p0"], Is.EqualTo("%A-5%"));
            }
        }

        /// <summary>
        /// Copies the recorded statements under the same lock that guards the list, so a background
        /// load cannot change it during the copy.
        /// </summary>
        private KeyValuePair<string, IDictionary<string, object>>[] Anweisungen()
        {
            lock (fake.Statements)
                return fake.Statements.ToArray();
        }

        /// <summary>
        /// Depth-first: yields each child and then all of its descendants, so deeply nested filter
        /// controls are found.
        /// </summary>
        private static IEnumerable<Control> Alle(Control control) => control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Alle(c)));

        /// <summary>
        /// Returns silently when the timeout is reached; the assert that follows then fails on the
        /// real condition.
        /// </summary>
        private static void Warten(Func<bool> bedingung)
        {
            var ende = DateTime.Now.AddSeconds(30);
            while (!bedingung() && DateTime.Now < ende)
            {
                // Lets the UI thread process pending messages so asynchronous loads can update the
                // list view.
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        [Test]
        public void AnEndedListing_IsMarkedRelistableOnlyWithItsEbayNumber_AndTheMarketingListAsksForFixedPriceListingsOnly()
        {
            // Two ended listings that differ only in whether they have an eBay number.
            Angebot(1, "110011", "FixedPriceItem");
            Angebot(2, null, "FixedPriceItem");
            var beendet = new EbayNichtLaufendeAngeboteDataSource();
            beendet.Resume(false);

            var zeilen = beendet.GetData().ToList();

            // Only the listing with an eBay number is coloured lime, marking it as relistable; the
            // other stays uncoloured.
            Assert.That(zeilen.Select(z => Farbe(z)), Is.EqualTo(new[] { Color.Lime, Color.Empty }));
            // BeendetUtc takes the row's EndTime unchanged.
            Assert.That(zeilen[0].BeendetUtc, Is.EqualTo(new DateTime(2026, 3, 31)));
            // Ended listings are the ones not in status 3, the running status.
            Assert.That(fake.Statements.Last().Key, Does.Contain("ebay_item.Status <> 3"));

            var marketing = new EbayMarketingAngeboteDataSource();
            marketing.Resume(false);
            // ToList forces the query so its statement is recorded.
            marketing.GetData().ToList();

            var abfrage = fake.Statements.Last(s => s.Key.StartsWith("SELECT ebay_item.kItem"));
            // The marketing list passes the listing type as a parameter, FixedPriceItem, instead
            // of inlining it.
            Assert.That(abfrage.Key, Does.Contain("ebay_item.ListingType = @ListingType"));
            Assert.That(abfrage.Value["@ListingType"], Is.EqualTo("FixedPriceItem"));
        }

        [Test]
        public void ATemplatesName_IsLimeForAnAuction_ElseCyanWithVariations_AndItsQuantityYellowWhenStockIsReserved()
        {
            // Auction with variations, fixed price with variations and reserved stock, store fixed
            // price with neither.
            Angebot(1, null, "Chinese", variationen: 1);
            Angebot(2, null, "FixedPriceItem", variationen: 1, reserviert: 2m);
            Angebot(3, null, "StoresFixedPrice");
            var vorlagen = new EbayAngebotsvorlagenDataSource();
            vorlagen.Resume(false);

            var zeilen = vorlagen.GetData().ToList();

            // Templates are type V, status below 3 and not sent.
            Assert.That(fake.Statements.Last().Key, Does.Contain("ebay_item.Type = 'V' AND ebay_item.Status < 3 AND ebay_item.Sent = 'N'"));
            // The auction's template name is lime even with variations, the fixed-price one with
            // variations is cyan, and the third is uncoloured.
            Assert.That(zeilen.Select(z => Farbe(z, "Vorlagenname")), Is.EqualTo(new[] { Color.Lime, melveFen.Classes.MyColors.MyCyan, Color.Empty }));
            // Only the row with stock reserved (2) gets a yellow quantity cell.
            Assert.That(zeilen.Select(z => Farbe(z, "Menge")), Is.EqualTo(new[] { Color.Empty, Color.Yellow, Color.Empty }));
        }
    }
}
