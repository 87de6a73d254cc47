/*
 * Tests the statistics filters against a faked database. Each test points prireTec.DB.Verbindung
 * at a FakeConnection whose callback answers SQL by its text or by its parameter count, and
 * restores the real factory in a finally block. Value lists and name lookups are checked through
 * the recorded statements and their parameters. Two tests run the real search picker, whose call
 * returns only after the picker closes. An Application.Idle handler selects rows and presses OK,
 * and a WinForms timer bounds the wait. The last test binds a filter group to its tabs and reads
 * the user's choices back from the view model.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using melveFen.Forms.Statistik.Form.Controls;
using melveFen.Forms.Statistik.Form.Controls.Filter;
using melveFen.Forms.Statistik.Form.Models;
using melveFen.Forms.Statistik.Form.Verwaltung;
using melveFen.Forms.Statistik.GlobaleStatistik.Filter;
using melveFen.Forms.Statistik.Schablonen;
using melveFen.Forms.Statistik.Schablonen.Filter.Bestellung;
using melveFen.Forms.Statistik.Schablonen.Filter.Filtertypen;
using melveFen.Forms.Statistik.Schablonen.Filter.Kunden;
using NSubstitute;
using NUnit.Framework;

namespace melveFen.Tests
{
    /// <summary>
    /// The filters of the statistics (Schablonen): the catalogue holds every filter the engine offers, grouped; a
    /// filter's values come from the database, and the names of stored keys are read with the keys as parameters; a
    /// group's filters show on its tabs, where the user's choice reaches the filter.
    /// </summary>
    [TestFixture]
    public class StatistikFilterTests
    {
        [Test]
        public void Catalogue_ListFilterLoadsItsValues_StoredKeysGetTheirNames()
        {
            // Every query gets one row. A query without parameters, as for a full list, gets a
            // second row, so a lookup by keys can be told apart because it returns only Muster
            // GmbH.
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
            {
                var table = drariLin.Tests.FakeConnection.Row("Id", 2, "DisplayValue", "Muster GmbH");
                if (parameters.Count == 0)
                {
                    table.Rows.Add(5, "Beispiel AG");
                }
                return table;
            });
            prireTec.DB.Verbindung = () => fake;
            try
            {
                var katalog = FilterSchablone.Instance;
                // The catalogue is expected to hold 49 distinct filter types, so adding or
                // removing a type changes this count.
                Assert.That(katalog.Select(f => f.Typ).Distinct().Count(), Is.EqualTo(49));
                var firma = katalog.OfType<FilterItemBestellungFirma>().Single();
                Assert.That(firma.GruppeTyp, Is.EqualTo(FilterGruppeTyp.Bestellung));

                // The company list comes from the unparameterised query, hence both rows; the Id
                // and DisplayValue columns become each value's Id and Name.
                var werte = ((IListenFilter)firma).LadeFilterbareListe();
                Assert.That(werte.Select(w => w.Name), Is.EqualTo(new[] { "Muster GmbH", "Beispiel AG" }));
                Assert.That(werte[1].Id, Is.EqualTo(5));
                Assert.That(fake.Statements.Last().Key, Does.Contain("FROM dbo.tFirma"));

                // Keys 2 and 7 become one parameter each, @Wert0 and @Wert1, in list order. The
                // fake answers a parameterised query with one row, so one name comes back.
                var kunden = katalog.OfType<FilterItemKundenauswahl>().Single().LadeNamen(new List<object> { 2, 7 });
                Assert.That(kunden.Single().Name, Is.EqualTo("Muster GmbH"));
                var abfrage = fake.Statements.Last();
                Assert.That(abfrage.Key, Does.Contain("FROM dbo.tKunde").And.Contain("IN (@Wert0, @Wert1)"));
                Assert.That(abfrage.Value["@Wert1"], Is.EqualTo(7));
                Assert.That(katalog.OfType<FilterItemKundenauswahl>().Single().LadeNamen(new List<object>()), Is.Empty);
            }
            finally
            {
                // Restored in finally so that a failing assertion doesn't leave the fake in place
                // for later tests.
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }

        [Test]
        public void CustomerChoice_ThePickerSearchesTheCustomers_AndTheMarkedOnesBecomeTheFiltersValues()
        {
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
            {
                // Only the picker's customer search is answered; any other SQL gets null.
                if (!sql.StartsWith("SELECT TOP (@nMax) tKunde.*", System.StringComparison.Ordinal))
                    return null;
                var table = drariLin.Tests.FakeConnection.Row("kKunde", 2, "cKundenNr", "K-2", "cName", "Miller", "cVorname", "Anna", "cOrt", "Bonn");
                table.Rows.Add(7, "K-7", "Muster", "Max", "Köln");
                table.Rows.Add(9, "K-9", "Beispiel", "Eva", "Bonn");
                return table;
            });
            prireTec.DB.Verbindung = () => fake;
            // Stays null until the picker's rows have been read. Once set, it stops the handler
            // from acting again, so the selection and the OK click happen once.
            string[] aZeilen = null;
            // LadeFilterbareListe returns only after the picker closes. The picker is therefore
            // worked from Application.Idle, which is raised by the message loop that runs while it
            // is open.
            System.EventHandler idle = (sender, e) =>
            {
                var browser = Application.OpenForms.OfType<melveFen.Forms.Browser.BrowserGen>().FirstOrDefault(f => f.Visible);
                if (browser == null || aZeilen != null)
                    return;
                var treffer = (ListView)browser.Controls.Find("lvErgebnis", true).Single();
                // Sub-items 0, 3 and 6 are expected to hold customer number, name and city, giving
                // text such as "K-2 Miller Bonn".
                aZeilen = treffer.Items.Cast<ListViewItem>().Select(z => z.SubItems[0].Text + " " + z.SubItems[3].Text + " " + z.SubItems[6].Text).ToArray();
                // Marks the first and third customers, 2 and 9, before OK is pressed.
                treffer.Items[0].Selected = true;
                treffer.Items[2].Selected = true;
                ((privaNix.cylatroDialogFooter)browser.Controls.Find("dialogFooter", true).Single()).getButton(privaNix.cylatroFooterType.OK).PerformClick();
            };
            // Bound: a picker still open after a minute is closed, and the test fails on what is missing.
            var zeit = new Timer { Interval = 60000 };
            // A System.Windows.Forms.Timer ticks on the UI thread through that same message loop,
            // so it can close the picker while the call is still waiting.
            zeit.Tick += (sender, e) => Application.OpenForms.OfType<melveFen.Forms.Browser.BrowserGen>().ToList().ForEach(f => f.Close());
            Application.Idle += idle;
            zeit.Start();
            try
            {
                var werte = new FilterItemKundenauswahl().LadeFilterbareListe();

                Assert.That(aZeilen, Is.EqualTo(new[] { "K-2 Miller Bonn", "K-7 Muster Köln", "K-9 Beispiel Bonn" }));
                // Exactly one statement is sent, so the picker searches only once.
                Assert.That(fake.Statements.Single().Value["@cSuche"], Is.EqualTo("%%"), "the picker opens with all customers");
                // Each marked customer becomes a value with kKunde as Id and "cName, cVorname" as
                // its name. Customer 7 was not marked and is left out.
                Assert.That(werte.Select(w => w.Id + " " + w.Name), Is.EqualTo(new[] { "2 Miller, Anna", "9 Beispiel, Eva" }));
            }
            finally
            {
                zeit.Dispose();
                Application.Idle -= idle;
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }

        [Test]
        public void ArticleChoice_TheChosenArticlesComeWithTheirNames_AndAVariationParentBringsItsChildren()
        {
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
            {
                // Article 3 is a plain article. Article 5 has nIstVater = 1, which makes it a
                // variation parent.
                if (sql.StartsWith("SELECT TOP (@nMax) tArtikel.*", System.StringComparison.Ordinal))
                {
                    var table = drariLin.Tests.FakeConnection.Row("kArtikel", 3, "cArtNr", "A-3", "nIstVater", 0, "cName", "Tisch");
                    table.Rows.Add(5, "A-5", 1, "Shirt");
                    return table;
                }
                // The children query returns one child, 51, whatever parent key it is asked for.
                if (sql.StartsWith("SELECT * FROM tArtikel WHERE kVaterArtikel", System.StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kArtikel", 51, "cArtNr", "A-5-S", "cName", "Shirt S");
                return null;
            });
            prireTec.DB.Verbindung = () => fake;
            System.EventHandler idle = (sender, e) =>
            {
                var browser = Application.OpenForms.OfType<melveFen.Forms.Browser.BrowserGen>().FirstOrDefault(f => f.Visible);
                if (browser == null)
                    return;
                var treffer = (ListView)browser.Controls.Find("lvErgebnis", true).Single();
                // Waits until the search results are filled before marking them all and pressing
                // OK. Once closed, the picker is no longer visible, so the handler stops acting.
                if (treffer.Items.Count == 0)
                    return;
                treffer.Items.Cast<ListViewItem>().ToList().ForEach(z => z.Selected = true);
                ((privaNix.cylatroDialogFooter)browser.Controls.Find("dialogFooter", true).Single()).getButton(privaNix.cylatroFooterType.OK).PerformClick();
            };
            // Bound: a picker still open after a minute is closed, and the test fails on what is missing.
            var zeit = new Timer { Interval = 60000 };
            zeit.Tick += (sender, e) => Application.OpenForms.OfType<melveFen.Forms.Browser.BrowserGen>().ToList().ForEach(f => f.Close());
            Application.Idle += idle;
            zeit.Start();
            try
            {
                var werte = new melveFen.Forms.Statistik.Schablonen.Filter.Artikel.FilterItemArtikelArtikelauswahl().LadeFilterbareListe();

                // Parent 5 is followed by its child 51, while the plain article 3 brings none.
                Assert.That(werte.Select(w => w.Id + " " + w.Name), Is.EqualTo(new[] { "3 Tisch", "5 Shirt", "51 Shirt S" }));
                // The last statement is the children query, asked with the parent's key.
                Assert.That(fake.Statements.Last().Value["@kVaterArtikel"], Is.EqualTo(5));
            }
            finally
            {
                zeit.Dispose();
                Application.Idle -= idle;
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }

        [Test]
        public void FilterGroup_ShowsEachFilterOnItsTab_AndTheChoicesReachTheFilters()
        {
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
            {
                // Every query gets the same two dunning levels, which the catalogue's Mahnungen
                // filter lists.
                var table = drariLin.Tests.FakeConnection.Row("Id", 1, "DisplayValue", "1. Mahnstufe");
                table.Rows.Add(2, "2. Mahnstufe");
                return table;
            });
            prireTec.DB.Verbindung = () => fake;
            try
            {
                var kunden = Substitute.For<IGuiListenFilter>();
                kunden.Name.Returns("Kunde");
                // NSubstitute returns the first list on the first call and the second on every
                // later call. Both lists contain Muster with Id 7.
                kunden.LadeFilterbareListe().Returns(
                    new List<FilterWertViewModel> { new FilterWertViewModel(7, "Muster"), new FilterWertViewModel(8, "Beispiel") },
                    new List<FilterWertViewModel> { new FilterWertViewModel(7, "Muster"), new FilterWertViewModel(9, "Dritter") });
                // The group combines the catalogue's Mahnungen filters with the substituted
                // customer picker.
                var gruppe = new FilterGruppierungViewModel("Mahnungen",
                    FilterSchablone.Instance.Where(f => f.GruppeTyp == FilterGruppeTyp.Mahnungen).Append(kunden));

                using (var form = new System.Windows.Forms.Form())
                {
                    var control = new FilterGruppeControl { Dock = DockStyle.Fill, Datasource = gruppe };
                    form.Controls.Add(control);
                    form.Show();
                    var tabs = (TabControl)control.Controls.Find("tabControl1", true)[0];
                    // The picker's tab is expected before the list filter's tab, although the
                    // picker was appended last.
                    Assert.That(tabs.TabPages.Cast<TabPage>().Select(t => t.Text), Is.EqualTo(new[] { "Kunde", "Mahnstufe" }));

                    var mahnstufen = tabs.TabPages[1].Controls.OfType<StandartFilterControl>().Single();
                    var werte = (DataListView)mahnstufen.Controls.Find("dlvItems", true)[0];
                    Assert.That(werte.Items.Cast<ListViewItem>().Select(i => i.Text), Is.EqualTo(new[] { "1. Mahnstufe", "2. Mahnstufe" }));
                    // A list filter starts out ignored.
                    Assert.That(((RadioButton)mahnstufen.Controls.Find("rbIgnorieren", true)[0]).Checked, Is.True);
                    ((RadioButton)mahnstufen.Controls.Find("rbAusschließen", true)[0]).Checked = true;
                    // The radio buttons map to two flags on the filter: choosing exclude clears
                    // Ignorieren and sets Ausschliessen.
                    Assert.That((gruppe.ListenFilterList[0].Ignorieren, gruppe.ListenFilterList[0].Ausschliessen), Is.EqualTo((false, true)));
                    werte.Items[1].Checked = true;
                    // Checking an item in the list marks the matching value as chosen on the
                    // filter itself.
                    Assert.That(gruppe.ListenFilterList[0].Where(w => w.Ausgewaehlt).Select(w => w.Name), Is.EqualTo(new[] { "2. Mahnstufe" }));

                    var auswahl = tabs.TabPages[0].Controls.OfType<ExtendedFilterControl>().Single();
                    var hinzufuegen = (Button)auswahl.Controls.Find("btnAuswahlAendern", true)[0];
                    hinzufuegen.PerformClick();
                    // The two clicks load the picker's lists twice: first Muster and Beispiel,
                    // then Muster and Dritter. Muster (Id 7) is kept only once, so three values
                    // remain.
                    hinzufuegen.PerformClick();
                    Assert.That(gruppe.GuiFilter[0].Select(w => w.Name), Is.EqualTo(new[] { "Muster", "Beispiel", "Dritter" }));
                    ((Button)auswahl.Controls.Find("btnAuswahlAlleLoeschen", true)[0]).PerformClick();
                    // Clearing removes every chosen value of the picker filter.
                    Assert.That(gruppe.GuiFilter[0], Is.Empty);
                }
            }
            finally
            {
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }
    }
}
