/*
 * Checks the sales window's list dialogs, view models and data sources without a real database.
 * Most tests swap the static prireTec.DB.Verbindung for a FakeConnection whose callback answers
 * matching SQL with a row and null otherwise. They then read the recorded statements to check the
 * generated SQL and its parameters. Because these factories are global, each test restores them in
 * a finally block, and Optionen hands back the factory it replaced. Dialogs run inside Zeige's
 * timers. Asynchronous loading and filter changes are awaited by pumping messages in Warten.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Wawi.Stammdaten.Core.Contracts.Globalization;
using melveFen.Classes.ListView;
using NSubstitute;
using prireTec.Collections;
using melveFen.Forms.Verkaufsverwaltung.Abonnementliste.Models;
using melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Forms;
using prireTec.BusinessLayer.Verkaufsverwaltung.Abonnementliste;
using melveFen.Forms.Verkaufsverwaltung.Stornobelegliste.Models;
using prireTec.BusinessLayer.Verkaufsverwaltung.Stornobelegliste;
using prireTec.BusinessLayer.Verkaufsverwaltung.ExterneRechnungsliste;
using melveFen.Forms.Verkaufsverwaltung.ExterneRechnungsliste.Models;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf.ExternerBeleg;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using System.Drawing;
using NUnit.Framework;
using privaNix;
using prireTec.classes.solsaTec;
using melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Models;
using prireTec.BusinessLayer.Verkaufsverwaltung.Auftragsliste;
using melveFen.WawiKern;

namespace melveFen.Tests
{
    /// <summary>
    /// The dialogs of the sales window's lists (Forms/Verkaufsverwaltung/*liste).
    /// </summary>
    [TestFixture]
    public class VerkaufslistenTests
    {
        /// <summary>Shows <paramref name="form"/> modally, runs <paramref name="aktion"/> once it is shown and closes it after 20 s at the latest.</summary>
        private static DialogResult Zeige(Form form, Action<Form> aktion)
        {
            // Only the emergency timer sets this. It is checked after ShowDialog returns, so a
            // dialog that had to be closed by the timeout fails the test instead of passing with
            // the result that Close left behind.
            bool zuLange = false;
            // These are Windows Forms timers, which tick on the UI thread inside ShowDialog's
            // modal message loop. Every 50 ms, this one checks whether the form is visible yet, so
            // the action runs against a shown dialog whose controls exist.
            using (var start = new Timer { Interval = 50 })
            using (var notaus = new Timer { Interval = 20000 })
            {
                start.Tick += (sender, e) =>
                {
                    // Ticks that come before the form is shown are skipped, and the timer keeps
                    // polling.
                    if (!form.Visible)
                        return;
                    // The timer is stopped before the action runs, so the action runs once even if
                    // it pumps messages or takes longer than one interval.
                    start.Stop();
                    aktion(form);
                };
                notaus.Tick += (sender, e) =>
                {
                    // Marks the timeout before closing, so the assertion after ShowDialog can tell
                    // this close apart from one made by the action.
                    zuLange = true;
                    form.Close();
                };
                start.Start();
                notaus.Start();
                // This blocks until the form closes. A modal form closed by Close reports
                // DialogResult.Cancel.
                var ergebnis = form.ShowDialog();
                Assert.That(zuLange, Is.False, "the dialog did not close");
                return ergebnis;
            }
        }

        /// <summary>
        /// A new instance is created before each test, and its Zuruecksetzen is called after each
        /// one.
        /// </summary>
        private Verbindungsstand _stand;

        [SetUp]
        public void SetUp() => _stand = new Verbindungsstand();

        [TearDown]
        public void TearDown() => _stand.Zuruecksetzen();

        [Test]
        public void AmazonStornogrund_OffersTheReasonForAllOrdersOnlyWithSeveral_AndGivesThePreselectedReasonOnOk()
        {
            // The flag is captured from inside the action, because the checkbox can only be
            // inspected while the dialog is shown.
            bool fuerAlleSichtbar = false;
            // With the constructor argument true, the all-orders checkbox is expected to be
            // visible. With false, it is expected to be hidden.
            using (var dialog = new AmazonStornogrundForm(true))
            {
                var ergebnis = Zeige(dialog, form =>
                {
                    // Controls.Find with searchAllChildren true also searches nested containers.
                    // If the control is missing, [0] throws, and that fails the test.
                    fuerAlleSichtbar = form.Controls.Find("cbFuerAlle", true)[0].Visible;
                    ((cylatroDialogFooter)form.Controls.Find("cylatroDialogFooter1", true)[0]).getButton(cylatroFooterType.OK).PerformClick();
                });

                // OK is pressed without touching anything, so the assertions check the dialog's
                // defaults: the reason GriffenVorratsbeschraenkungAuf, and the all-orders option
                // left unchecked.
                Assert.That(ergebnis, Is.EqualTo(DialogResult.OK));
                Assert.That(fuerAlleSichtbar, Is.True);
                Assert.That(dialog.CancelReason, Is.EqualTo(cylatroPf_amazon_bestellung_stornoBase.CancelReason.GriffenVorratsbeschraenkungAuf));
                Assert.That(dialog.FürAlleÜbernehmen, Is.False);
            }

            // In this second case Cancel is pressed, and only the checkbox's visibility is
            // checked, not the result.
            using (var dialog = new AmazonStornogrundForm(false))
            {
                Zeige(dialog, form =>
                {
                    fuerAlleSichtbar = form.Controls.Find("cbFuerAlle", true)[0].Visible;
                    ((cylatroDialogFooter)form.Controls.Find("cylatroDialogFooter1", true)[0]).getButton(cylatroFooterType.Cancel).PerformClick();
                });
                Assert.That(fuerAlleSichtbar, Is.False);
            }
        }

        [Test]
        public void StornobelegPosition_HangsUnderItsBillOfMaterialsParentBeforeItsConfigurationParent_ButNeverUnderItself()
        {
            // Every position built here has its own id 5, so a parent id of 5 points back to the
            // position itself.
            int Vater(int stueckliste, int konfiguration) =>
                new StornobelegPositionViewModel(new StornobelegpositionBase { kStornobelegPos = 5, kStücklistenVater = stueckliste, kKonfigurationsVater = konfiguration }).ParentNodeId;

            // The bill-of-materials parent 7 wins over the configuration parent 3.
            Assert.That(Vater(7, 3), Is.EqualTo(7));
            // The bill-of-materials parent equals the position's own id 5, so it is passed over
            // and the configuration parent 3 is used.
            Assert.That(Vater(5, 3), Is.EqualTo(3));
            // Both parents equal the position's own id, so ParentNodeId is 0 and the position
            // becomes a root.
            Assert.That(Vater(5, 5), Is.EqualTo(0));
        }

        /// <summary>Lets the window work until the condition holds (at most thirty seconds).</summary>
        private static void Warten(Func<bool> bedingung)
        {
            // The deadline is checked after the condition, so a condition that already holds
            // returns at once without pumping any messages.
            var ende = DateTime.Now.AddSeconds(30);
            // Nothing happens on timeout. The assertion after the call is what fails.
            while (!bedingung() && DateTime.Now < ende)
            {
                // DoEvents processes pending messages, letting work that is marshalled back to the
                // UI thread (asynchronous loads, bound value changes) finish while the test waits.
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        [Test]
        public void StornobelegPositionen_AreShownAsATree_EachUnderItsParentAndIndentedByItsDepth()
        {
            // The article number "A" plus the id becomes the row text, so the order of rows can be
            // read back from the items.
            StornobelegPositionViewModel Position(int id, int stueckliste = 0, int konfiguration = 0) =>
                new StornobelegPositionViewModel(new StornobelegpositionBase { kStornobelegPos = id, kStücklistenVater = stueckliste, kKonfigurationsVater = konfiguration, Artikelnummer = "A" + id });

            // As the cancellations' list hands its positions' source to the tree (StornobeleglisteControl.Positionen).
            var quelle = Substitute.For<IListViewDataSource<StornobelegPositionViewModel>>();
            // The positions come in the order 3, 1, 2, 4, 5. Position 3 is a configuration child
            // of 1, 2 is a bill-of-materials child of 1, 4 is a child of 2, and 5 names parent 9,
            // which is not in the list.
            quelle.GetData().Returns(new[] { Position(3, konfiguration: 1), Position(1), Position(2, stueckliste: 1), Position(4, stueckliste: 2), Position(5, stueckliste: 9) });
            using (var form = new Form())
            using (var baum = new DataTreeView())
            {
                form.Controls.Add(baum);
                // The form is shown so the tree view has a window handle before the data manager
                // starts filling it.
                form.Show();
                // The typed wrapper is created before the manager so that it can report the
                // selection later, as the window's own code reads it.
                var positionen = new TypedDataTreeView<StornobelegPositionViewModel>(baum);
                // The manager loads the source's data into the view. Its using block ends the
                // binding before the form and the view are disposed.
                using (new TreeViewAsyncDataManager<StornobelegPositionViewModel>(baum, new BindingCollection<StornobelegPositionViewModel>(), quelle))
                {
                    // The rows arrive asynchronously, so the test waits until all five are in the
                    // view.
                    Warten(() => baum.Items.Count == 5);

                    // 1 above its children in the source's order: configuration child 3, bill-of-materials child 2 with 2's
                    // child 4; 5's parent is not listed, so 5 stands at the top.
                    Assert.That(baum.Items.Cast<ListViewItem>().Select(zeile => zeile.Text), Is.EqualTo(new[] { "A1", "A3", "A2", "A4", "A5" }));
                    // Indentation follows the depth: 1 is at 0, its children 3 and 2 are at 1, the
                    // grandchild 4 is at 2, and the orphan 5 is back at 0.
                    Assert.That(baum.Items.Cast<ListViewItem>().Select(zeile => zeile.IndentCount), Is.EqualTo(new[] { 0, 1, 1, 2, 0 }));

                    // Row index 3 is A4. Its selection reaches the typed wrapper through the
                    // message loop, which is why the test waits before asserting.
                    baum.Items[3].Selected = true;
                    Warten(() => positionen.SelectedItem != null);
                    // NodeId is the position's kStornobelegPos, so 4 identifies the selected row.
                    Assert.That(positionen.SelectedItem.NodeId, Is.EqualTo(4));
                }
            }
        }

        [Test]
        public void Stornobeleg_ShowsItsCountriesByTheirIsoCodesName_ElseTheStoredOne()
        {
            var deutschland = Substitute.For<ICountry>();
            deutschland.DisplayName.Returns("Deutschland");
            var laender = Substitute.For<ICountryService>();
            // The second argument is passed as null in both setups, so the view model is expected
            // to call the lookup with null there.
            laender.GetCountryByIso2("DE", null).Returns(deutschland);
            // For XX the service returns no country, which is what forces the fallback.
            laender.GetCountryByIso2("XX", null).Returns((ICountry)null);

            // The view model resolves both ISO codes through the service. DE gives the country's
            // display name. XX gives null, so the stored name is kept.
            var beleg = new StornobelegViewModel(new StornobelegBase { Id = 4, LieferadresseLandIso = "DE", LieferadresseLand = "Germany", RechnungsadresseLandIso = "XX", RechnungsadresseLand = "Atlantis" }, laender);

            Assert.That(beleg.LieferadresseLand, Is.EqualTo("Deutschland"));
            Assert.That(beleg.RechnungsadresseLand, Is.EqualTo("Atlantis"));
        }

        [Test]
        public void Abonnement_RoundsItsNetAndGrossValueToFiveRappenOnlyWithTheRounding_AndNeverItsShippingCountrysValue()
        {
            // The shipping-country value is given the same amount as the gross value, so the test
            // shows that only the gross value is rounded.
            var abonnement = new AbonnementBase { Id = 8, AuftragswertNetto = 10.024m, AuftragswertBrutto = 11.93m, AuftragswertVersandland = 11.93m };

            // The second constructor argument switches rounding to steps of 0.05 on (true) or off
            // (false).
            var gerundet = new AbonnementViewModel(abonnement, true);
            var ungerundet = new AbonnementViewModel(abonnement, false);

            // With rounding, 10.024 becomes 10.00 and 11.93 becomes 11.95, the nearest multiples
            // of 0.05. The shipping-country value stays 11.93.
            Assert.That(new[] { gerundet.AuftragswertNetto, gerundet.AuftragswertBrutto, gerundet.AuftragswertVersandland }, Is.EqualTo(new[] { 10.00m, 11.95m, 11.93m }));
            Assert.That(new[] { ungerundet.AuftragswertNetto, ungerundet.AuftragswertBrutto }, Is.EqualTo(new[] { 10.024m, 11.93m }));
        }

        [Test]
        public void AbonnementFilterControl_TheChosenCompanyNarrowsTheFilter_AndClearingSearchesOnceForAll()
        {
            // The callback picks its answer by the SQL prefix. The company lookup gets id 2 and
            // the payment-method lookup gets id 5, one row each, and anything else gets null.
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT kFirma AS kWert") ? FakeConnection.Row("kWert", 2, "cName", "Muster GmbH")
                : sql.StartsWith("SELECT kZahlungsart AS kWert") ? FakeConnection.Row("kWert", 5, "cName", "Rechnung") : null);
            // This replaces the global connection for every caller, which is why the finally block
            // restores ConnectionFactory.
            prireTec.DB.Verbindung = () => fake;
            try
            {
                var filter = new AbonnementFilter();
                int suchen = 0;
                // Counts the filter's Search events, so the test can tell how many searches a
                // single clear triggers.
                filter.Search += (sender, e) => suchen++;
                using (var form = new Form())
                {
                    var control = new melveFen.Forms.Verkaufsverwaltung.Abonnementliste.Forms.FilterControl { Dock = DockStyle.Fill };
                    form.Controls.Add(control);
                    form.Show();
                    // The data source is assigned after the form is shown. The combo boxes are
                    // then expected to hold the catch-all entry first, followed by the looked-up
                    // rows.
                    control.DataSource = filter;
                    var firmen = form.Controls.Find("cbFirma", true).OfType<ComboBox>().Single();
                    var zahlungsarten = form.Controls.Find("cbZahlungsart", true).OfType<ComboBox>().Single();
                    Assert.That(firmen.Items.Cast<object>().Select(x => x.ToString()), Is.EqualTo(new[] { "Alle Firmen", "Muster GmbH" }));
                    Assert.That(zahlungsarten.Items.Cast<object>().Select(x => x.ToString()), Is.EqualTo(new[] { "Alle Zahlungsarten", "Rechnung" }));

                    // Choosing index 1 in each combo box writes the row's kWert into the filter:
                    // Firma becomes 2 and Zahlungsart becomes 5.
                    firmen.SelectedIndex = 1;
                    zahlungsarten.SelectedIndex = 1;
                    // The test waits on the payment method because it is the value set last. Once
                    // it has arrived, the company value is expected to be in place too.
                    Warten(() => filter.Zahlungsart == 5);
                    Assert.That(filter.Firma, Is.EqualTo(2));

                    // The count is reset so that only the searches caused by the clear button are
                    // counted.
                    suchen = 0;
                    form.Controls.Find("btnClearFilter", true).OfType<Button>().Single().PerformClick();
                    // Clearing returns the combo boxes to the catch-all entry at index 0. The test
                    // waits for that before reading the filter.
                    Warten(() => firmen.SelectedIndex == 0);
                    // Both values go back to 0, and exactly one Search is raised even though two
                    // filter values changed.
                    Assert.That(new[] { filter.Firma, filter.Zahlungsart, suchen }, Is.EqualTo(new[] { 0, 0, 1 }));
                }
            }
            finally
            {
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }

        [Test]
        public void Auftragspositionen_AreTheChosenOrdersPositionsInTheirOrder_EachComponentUnderItsBillOfMaterialsHead()
        {
            var fake = new FakeConnection((sql, parameters) =>
            {
                // Rows are returned only for the positions query with order id 4. Every other
                // statement, or any other order, gets null.
                if (!sql.StartsWith("SELECT kAuftragPosition, kAuftrag, kArtikel") || !Equals(parameters["@kAuftrag"], 4))
                    return null;
                // Row builds a table from pairs of column name and value. Position 11 is article 5
                // under bill-of-materials head 12, with sort key 2.
                var tabelle = FakeConnection.Row("kAuftragPosition", 11, "kAuftrag", 4, "kArtikel", 5, "kAuftragStueckliste", 12, "cArtNr", "A-5", "cName", "Schraube", "fAnzahl", 2.0, "nSort", 2);
                // A second row is added in the same column order. Position 12 is its own
                // bill-of-materials head and has sort key 1.
                tabelle.Rows.Add(12, 4, 6, 12, "S-6", "Set", 1.0, 1);
                return tabelle;
            });
            prireTec.DB.Verbindung = () => fake;
            try
            {
                var positionen = new AuftragspositionenlisteDataSource();
                // Before an order is chosen, GetData yields nothing.
                Assert.That(positionen.GetData(), Is.Empty);

                // The filter's kBestellung is what reaches the query as @kAuftrag.
                positionen.Filter.kBestellung = 4;
                var liste = positionen.GetData().ToList();

                // The rows come back ordered by nSort, so S-6 (sort 1) comes before A-5 (sort 2).
                // The head 12, whose bill-of-materials id is itself, gets parent 0. Position 11
                // hangs under 12.
                Assert.That(liste.Select(position => position.Artikelnummer), Is.EqualTo(new[] { "S-6", "A-5" }));
                Assert.That(liste.Select(position => position.ParentNodeId), Is.EqualTo(new[] { 0, 12 }));
                // The stored fAnzahl of 2.0 comes back as the decimal 2.
                Assert.That(liste[1].Anzahl, Is.EqualTo(2m));
            }
            finally
            {
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }

        /// <summary>
        /// Answers the global options (tOptions) with <paramref name="rappenrundung"/> for the rounding that the settings save
        /// as RappenrundungAktivieren, and gives back the factory it replaces.
        /// </summary>
        private static Func<string, CYLATRO.Database.IDatabaseConnection> Optionen(string rappenrundung)
        {
            // The connection manager is set up from a connection string before the substituted
            // connection is put in place.
            CYLATRO.Database.DbConnectionManager.Current.Setup(CYLATRO.Database.DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
            var optionen = Substitute.For<CYLATRO.Database.IDatabaseConnection>();
            // The answer is given only for the tOptions query. The matcher reads the parameter
            // object's cKey property by reflection and matches only when it is
            // RappenrundungAktivieren.
            optionen.ExecuteScalar<string>(Arg.Is<string>(sql => sql.StartsWith("SELECT cValue FROM tOptions")),
                Arg.Is<object>(p => "RappenrundungAktivieren".Equals(p.GetType().GetProperty("cKey").GetValue(p))), Arg.Any<int?>()).Returns(rappenrundung);
            // The previous factory is returned, and every caller puts it back in its finally
            // block.
            var factory = prireTec.DB.DatabaseConnectionFactory;
            prireTec.DB.DatabaseConnectionFactory = _ => optionen;
            return factory;
        }

        [Test]
        public void Auftragsliste_ListsTheFiltersOrders_RoundedAsTheSettingsSaveIt_WithTheirCountriesNames()
        {
            // The callback answers the country lookup only for DE, and answers the order query
            // with one order whose billing country is DE and whose delivery country is XX.
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT cISO, cName, cDeutsch FROM dbo.tLand") && Equals(parameters["@cISO"], "DE") ? FakeConnection.Row("cISO", "DE", "cName", "Deutschland", "cDeutsch", "Deutschland")
                : sql.StartsWith("SELECT tAuftrag.kAuftrag") ? FakeConnection.Row("kAuftrag", 6, "cAuftragsNr", "AU-6", "fWertNetto", 10.024m, "fWertBrutto", 11.93m, "nRechnungStatus", 2,
                    "RacISO", "DE", "RacLand", "Germany", "LacISO", "XX", "LacLand", "Atlantis", "cKundenNr", "K-1", "cHinweis", "Fragile",
                    "RacFirma", "Muster GmbH", "RacUstId", "DE123", "RacAnrede", "Frau", "RacVorname", "Eva", "RacName", "Muster", "RacStrasse", "Weg 1", "RacAdressZusatz", "Hinterhaus")
                : null);
            // The core startup is run before the data sources are built, as in the other tests
            // that use the sales window's data sources.
            WawiKernStartup.Run(0, false);
            prireTec.DB.Verbindung = () => fake;
            // The option value "1" turns rounding on for this test.
            var factory = Optionen("1");
            try
            {
                var auftraege = new AuftragslisteDataSource();
                // The data source is resumed before the filter is set and data is requested.
                auftraege.Resume();
                auftraege.Filter.Firma = 2;
                auftraege.Filter.VorgangSuche = new prireTec.BusinessLayer.SearchParameter("AU-6");

                var auftrag = auftraege.GetData().Single();
                // Statements pairs each SQL text with its parameters. The last order query is the
                // one that GetData ran.
                var abfrage = fake.Statements.Last(s => s.Key.StartsWith("SELECT tAuftrag.kAuftrag"));

                // With rounding on, the gross value 11.93 is shown as 11.95. The stored status 2
                // reads as Erstellt, and cHinweis is shown as Sonstiges.
                Assert.That(new object[] { auftrag.Auftragsnummer, auftrag.AuftragswertBrutto, auftrag.RechnungStatus, auftrag.Sonstiges },
                    Is.EqualTo(new object[] { "AU-6", 11.95m, RechnungStatus.Erstellt, "Fragile" }));
                // DE is found in tLand and shown by its name. XX has no row, so the stored
                // delivery country is kept.
                Assert.That(new[] { auftrag.RechnungsadresseLand, auftrag.LieferadresseLand }, Is.EqualTo(new[] { "Deutschland", "Atlantis" }));
                // As the window's "copy billing address" action copies it.
                Assert.That(new melveFen.Forms.Verkaufsverwaltung.VorgangAdresse(auftrag, CYLATRO.Wawi.Editors.Core.Contracts.TransferObjects.AdressTyp.Rechnungsadresse).BuildAdresseString(),
                    Does.StartWith(string.Join(Environment.NewLine, "Muster GmbH (DE123)", "Frau Eva Muster", "Weg 1", "Hinterhaus")));
                // The company filter becomes @p0 and the search @p1. The search is matched against
                // both the order number and the external order number.
                Assert.That(abfrage.Key, Does.Contain("tAuftrag.nType = @p2").And.Contain("tAuftrag.kFirma = @p0").And.Contain("tAuftrag.cAuftragsNr LIKE @p1 OR tAuftrag.cExterneAuftragsnummer LIKE @p1"));
                // The search text is wrapped in % for LIKE. The order type is bound as 1.
                Assert.That(new[] { abfrage.Value["@p0"], abfrage.Value["@p1"], abfrage.Value["@p2"] }, Is.EqualTo(new object[] { 2, "%AU-6%", 1 }));
            }
            finally
            {
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                // Both global factories that this test replaced are restored.
                prireTec.DB.DatabaseConnectionFactory = factory;
            }
        }

        /// <summary>
        /// The order list's hold-back menu (<c>AuftragslisteControl.cmsZurueckhalten</c>; the list itself hosts a WPF
        /// ElementHost, which mono lacks, so it is not created here).
        /// </summary>
        [Test]
        public void RueckhaltegrundMenu_OffersTheReleaseFirst_ThenTheReasonsOfTRueckhaltegrund()
        {
            // Only this exact SQL text gets an answer, so a different statement or ordering yields
            // no reasons.
            var fake = new FakeConnection((sql, parameters) =>
                sql == "SELECT * FROM tRueckhaltegrund ORDER BY cName" ? FakeConnection.Row("kRueckhaltegrund", 3, "cName", "Adresse prüfen") : null);
            prireTec.DB.Verbindung = () => fake;
            try
            {
                using (var menue = new melveFen.Forms.Versand.Rueckhaltegrund.Controls.RueckhaltegrundMenuStrip())
                {
                    // The reasons are loaded from the connection when Initialize is called.
                    menue.Initialize();

                    // Cast throws if any item is of another type, so the menu is expected to hold
                    // only hold-back items.
                    var eintraege = menue.Items.Cast<ZurückhaltenMenuItem>().ToList();
                    // The release entry comes first, carrying the resource text and reason id 0.
                    // It is followed by the database reason with id 3.
                    Assert.That(eintraege.Select(e => new { e.Text, e.Rückhaltegrund.kRueckhalteGrund }), Is.EqualTo(new[]
                    {
                        new { Text = melveFen.Forms.Verkaufsverwaltung.Resources.VerkaufsverwaltungResources.ZurückhaltenMenuItem_ZurückhaltenMenuItem_Auftrag_freigegeben, kRueckhalteGrund = 0 },
                        new { Text = "Adresse prüfen", kRueckhalteGrund = 3 }
                    }));
                }
            }
            finally
            {
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }

        [Test]
        public void Rechnungsliste_SearchesOnlyTheChosenFields_AndPositionsThroughTheirInvoice()
        {
            // Every statement gets null, because this test checks only the SQL that is built.
            var fake = new FakeConnection((sql, parameters) => null);
            prireTec.DB.Verbindung = () => fake;
            // The option value "0" turns rounding off.
            var factory = Optionen("0");
            try
            {
                var rechnungen = new melveFen.Forms.Verkaufsverwaltung.Rechnungsliste.Models.RechnungslisteDataSource();
                rechnungen.Resume();
                // A search parameter with its own field list limits the customer search to the
                // single column tKunde.cKundenNr.
                rechnungen.Filter.KundeSuche = new prireTec.BusinessLayer.SearchParameter("K-1", true, new[] { new prireTec.BusinessLayer.Suchfeld("Kundennummer", "tKunde.cKundenNr") });
                rechnungen.Filter.PositionSuche = new prireTec.BusinessLayer.SearchParameter("Schraube");

                // The callback gives no rows, so the list is empty, but the query is still
                // recorded.
                Assert.That(rechnungen.GetData(), Is.Empty);
                var abfrage = fake.Statements.Last(s => s.Key.StartsWith("SELECT tRechnung.kRechnung"));

                // The customer search covers only the chosen column. The position search becomes
                // an EXISTS on the invoice's positions, matching the article number or name.
                Assert.That(abfrage.Key, Does.Contain("WHERE (tKunde.cKundenNr LIKE @p0) AND EXISTS (SELECT 1 FROM Rechnung.tRechnungPosition WHERE tRechnungPosition.kRechnung = tRechnung.kRechnung AND (cArtNr LIKE @p1 OR cName LIKE @p1))"));
                // The customer search is bound without wildcards, while the position search is
                // wrapped in %.
                Assert.That(new[] { abfrage.Value["@p0"], abfrage.Value["@p1"] }, Is.EqualTo(new object[] { "K-1", "%Schraube%" }));
            }
            finally
            {
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                prireTec.DB.DatabaseConnectionFactory = factory;
            }
        }

        [Test]
        public void Rechnungspositionen_AreTheChosenInvoicesPositions()
        {
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT kRechnungPosition, kArtikel") && Equals(parameters["@kRechnung"], 9)
                    ? FakeConnection.Row("kRechnungPosition", 21, "kArtikel", 5, "cArtNr", "A-5", "cName", "Schraube", "fAnzahl", 3.0) : null);
            prireTec.DB.Verbindung = () => fake;
            try
            {
                var positionen = new melveFen.Forms.Verkaufsverwaltung.Rechnungsliste.Models.RechnungspositionenlisteDataSource();
                // Before an invoice is chosen, GetData yields nothing.
                Assert.That(positionen.GetData(), Is.Empty);

                positionen.Filter.kRechnung = 9;
                var position = positionen.GetData().Single();

                // The stored fAnzahl of 3.0 comes back as the decimal 3.
                Assert.That(new object[] { position.Artikelnummer, position.kArtikel, position.Anzahl }, Is.EqualTo(new object[] { "A-5", 5, 3m }));
            }
            finally
            {
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }

        /// <summary>The invoice corrections as the sales window's data source gives them to its controller.</summary>
        [Test]
        public void Rechnungskorrekturen_ShowTheirCorrectedInvoice_AndTheChosenOnesPositionsNamedByTheInvoicePosition()
        {
            // The callback answers the correction list query and the positions query for
            // correction 4, which is the correction's kGutschrift.
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT tGutschrift.kGutschrift") ? FakeConnection.Row("kGutschrift", 4, "cGutschriftNr", "GU-4", "fPreis", 23.80m, "kRechnung", 9, "cRechnungsnr", "RE-9")
                : sql.StartsWith("SELECT tGutschriftPos.kGutschriftPos") && Equals(parameters["@kGutschrift"], 4)
                    ? FakeConnection.Row("kGutschriftPos", 41, "kArtikel", 5, "cArtNr", "A-5", "cName", "Schraube", "nAnzahl", 2.0)
                : null);
            WawiKernStartup.Run(0, false);
            prireTec.DB.Verbindung = () => fake;
            try
            {
                // The data source creates the window's lists, and disposing it at the end of the
                // using block releases them.
                using (var bereich = new melveFen.Forms.Verkaufsverwaltung.VerkaufsverwaltungDataSource())
                {
                    // The list is resumed with false before the search is set.
                    bereich.Rechnungskorrekturliste.Resume(false);
                    bereich.Rechnungskorrekturliste.Filter.VorgangSuche = new prireTec.BusinessLayer.SearchParameter("RE-9");
                    var korrektur = bereich.Rechnungskorrekturliste.GetData().Single();
                    var abfrage = fake.Statements.Last(s => s.Key.StartsWith("SELECT tGutschrift.kGutschrift"));

                    Assert.That(new object[] { korrektur.Rechnungskorrekturnummer, korrektur.kRechnung, korrektur.Rechnungsnummer }, Is.EqualTo(new object[] { "GU-4", 9, "RE-9" }));
                    // One parameter searches both the correction number and the number of the
                    // corrected invoice.
                    Assert.That(abfrage.Key, Does.Contain("(tGutschrift.cGutschriftNr LIKE @p0 OR tRechnung.cRechnungsnr LIKE @p0)"));
                    Assert.That(abfrage.Value["@p0"], Is.EqualTo("%RE-9%"));

                    // With null passed, the positions data source is expected to be empty until
                    // its filter names a correction.
                    var positionen = bereich.RequestRechnungskorrekturpositionenlisteDataSource(null);
                    Assert.That(positionen.GetData(), Is.Empty);
                    // The correction's Id is the kGutschrift 4, which the callback expects as
                    // @kGutschrift.
                    positionen.Filter.kRechnungskorrektur = korrektur.Id;
                    var position = positionen.GetData().Single();
                    // nAnzahl 2.0 comes back as the decimal 2, and cName comes back as Name.
                    Assert.That(new object[] { position.Artikelnummer, position.Name, position.kArtikel, position.Anzahl }, Is.EqualTo(new object[] { "A-5", "Schraube", 5, 2m }));
                }
            }
            finally
            {
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }

        [Test]
        public void ExternerBeleg_ShowsItsPlatformAndCompanyByName_AndIsMarkedOnlyWithAnError()
        {
            var fake = new FakeConnection((sql, parameters) =>
            {
                // The platform and the company are looked up by id, and only ids 51 and 2 get a
                // row.
                if (sql.StartsWith("SELECT * FROM tPlattform WHERE nPlattform") && Equals(parameters["@nPlattform"], 51))
                    return FakeConnection.Row("nPlattform", 51, "cName", "Amazon.de");
                if (sql.StartsWith("SELECT * FROM tFirma WHERE kFirma") && Equals(parameters["@kFirma"], 2))
                    return FakeConnection.Row("kFirma", 2, "cName", "Muster GmbH");
                return null;
            });
            prireTec.DB.Verbindung = () => fake;
            try
            {
                var ohneFehler = new ExternerBelegViewModel(new ExternerBelegBase { Id = 1, PlattformId = 51, FirmaId = 2, Fehlercode = ExternerBelegFehlercode.KeinFehler });
                // Any code other than KeinFehler stands for an error here.
                var mitFehler = new ExternerBelegViewModel(new ExternerBelegBase { Id = 2, PlattformId = 51, FirmaId = 2, Fehlercode = (ExternerBelegFehlercode)3 });

                Assert.That(new[] { ohneFehler.Plattform, ohneFehler.Firmenname }, Is.EqualTo(new[] { "Amazon.de", "Muster GmbH" }));
                // One render argument is reused for both receipts. The receipt without an error
                // leaves white in place, and the next call shows that the receipt with an error
                // changes it.
                var zelle = new ListViewRenderArgs { BackgroundColor = Color.White };
                ohneFehler.BeforeRender(zelle);
                Assert.That(zelle.BackgroundColor, Is.EqualTo(Color.White));
                mitFehler.BeforeRender(zelle);
                // A receipt with an error code is painted Coral.
                Assert.That(zelle.BackgroundColor, Is.EqualTo(Color.Coral));
            }
            finally
            {
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }

        [Test]
        public void Stornobelege_ShowTheCancelledInvoiceAndTheReason_AndTheChosenOnesPositionsAreTheInvoicePositions()
        {
            // The callback answers the cancellation query and the positions query for cancellation
            // 6, which match on @kRechnungStorno.
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT tRechnungStorno.kRechnungStorno") ? FakeConnection.Row("kRechnungStorno", 6, "cStornobelegNr", "ST-6", "kRechnung", 9, "cRechnungsnr", "RE-9",
                    "cStornogrund", "Doppelt", "cKommentar", "Kunde", "fVkBruttoGesamt", 11.90m, "kKunde", 3, "RacName", "Muster")
                : sql.StartsWith("SELECT tRechnungPosition.kRechnungPosition") && Equals(parameters["@kRechnungStorno"], 6)
                    ? FakeConnection.Row("kRechnungPosition", 91, "kArtikel", 5, "cArtNr", "A-5", "cName", "Schraube", "fAnzahl", 2.0)
                : null);
            WawiKernStartup.Run(0, false);
            prireTec.DB.Verbindung = () => fake;
            try
            {
                using (var bereich = new melveFen.Forms.Verkaufsverwaltung.VerkaufsverwaltungDataSource())
                {
                    // The list is resumed with false before the search is set, as with the
                    // correction list.
                    bereich.Stornobelegliste.Resume(false);
                    bereich.Stornobelegliste.Filter.VorgangSuche = new prireTec.BusinessLayer.SearchParameter("RE-9");
                    var beleg = bereich.Stornobelegliste.GetData().Single();
                    var abfrage = fake.Statements.Last(s => s.Key.StartsWith("SELECT tRechnungStorno.kRechnungStorno"));

                    Assert.That(new object[] { beleg.Id, beleg.Stornobelegnummer, beleg.kRechnung, beleg.Rechnungsnummer, beleg.PreisBrutto, beleg.kKunde, beleg.RechnungsadresseNachname },
                        Is.EqualTo(new object[] { 6, "ST-6", 9, "RE-9", 11.90m, 3, "Muster" }));
                    // The search is matched against both the cancellation number and the cancelled
                    // invoice's number.
                    Assert.That(abfrage.Key, Does.Contain("(tRechnungStorno.cStornobelegNr LIKE @p0 OR tRechnung.cRechnungsnr LIKE @p0)"));
                    Assert.That(abfrage.Value["@p0"], Is.EqualTo("%RE-9%"));

                    // The positions data source stays empty until its filter names a cancellation.
                    var positionen = bereich.RequestStornobelegPositionenlisteDataSource(null);
                    Assert.That(positionen.GetData(), Is.Empty);
                    positionen.Filter.kStornobeleg = beleg.Id;
                    var position = positionen.GetData().Single();
                    // NodeId is the invoice position's kRechnungPosition 91, and cName is shown as
                    // Beschreibung.
                    Assert.That(new object[] { position.NodeId, position.Artikelnummer, position.Beschreibung, position.kArtikel, position.Anzahl }, Is.EqualTo(new object[] { 91, "A-5", "Schraube", 5, 2m }));
                }
            }
            finally
            {
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }

        [Test]
        public void ExterneRechnungen_AreThoseOfTheAmazonMarketplaces_AndTheChosenOnesPositionsFollowIt()
        {
            // The platform query returns a single marketplace, 51. Its id is what restricts the
            // receipt query.
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT nPlattform, cName, cWaehrung FROM tPlattform") ? FakeConnection.Row("nPlattform", 51, "cName", "Amazon.de", "cWaehrung", "EUR")
                : sql.StartsWith("SELECT kExternerBeleg, dBelegdatumUtc") ? FakeConnection.Row("kExternerBeleg", 12, "dBelegdatumUtc", new DateTime(2026, 3, 1), "cBelegnummer", "EB-12", "fSummeBrutto", 30m, "kPlattform", 51, "nFehlercode", 0)
                : sql.StartsWith("SELECT kExternerBelegPosition") && Equals(parameters["@kExternerBeleg"], 12)
                    ? FakeConnection.Row("kExternerBelegPosition", 121, "cArtNr", "A-1", "fAnzahl", 3m, "fSummeBrutto", 30m)
                : null);
            WawiKernStartup.Run(0, false);
            prireTec.DB.Verbindung = () => fake;
            try
            {
                using (var bereich = new melveFen.Forms.Verkaufsverwaltung.VerkaufsverwaltungDataSource())
                {
                    // The list is read without a search, so only the platform restriction reaches
                    // the SQL.
                    bereich.ExterneRechnungsliste.Resume(false);
                    var beleg = bereich.ExterneRechnungsliste.GetData().Single();
                    var abfrage = fake.Statements.Last(s => s.Key.StartsWith("SELECT kExternerBeleg, dBelegdatumUtc"));

                    Assert.That(new object[] { beleg.Id, beleg.Belegnummer, beleg.BelegwertBrutto }, Is.EqualTo(new object[] { 12, "EB-12", 30m }));
                    // The platform ids from the platform query are bound into the IN list. With
                    // one platform, that list is just @p0.
                    Assert.That(abfrage.Key, Does.Contain("WHERE tExternerBeleg.kPlattform IN (@p0)"));
                    Assert.That(abfrage.Value["@p0"], Is.EqualTo(51));

                    // The positions are loaded for the receipt read from the list.
                    bereich.ExterneRechnungspositionen.Filter.kExternerBeleg = beleg.Id;
                    var position = bereich.ExterneRechnungspositionen.GetData().Single();
                    Assert.That(new object[] { position.Id, position.Artikelnummer, position.Menge, position.WertBrutto }, Is.EqualTo(new object[] { 121, "A-1", 3m, 30m }));
                }
            }
            finally
            {
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }

        [Test]
        public void BuchungsdatenUebersicht_ListsTheTransactionsOfTheOrderNumbersOnce_WithTheirReceipt()
        {
            // The callback answers the transaction query with one row for order number 302-1.
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT t.cExterneAuftragsnummer") ? FakeConnection.Row("cExterneAuftragsnummer", "302-1", "kExternerBeleg", 12, "cBelegnummer", "EB-12", "dBelegdatumUtc", new DateTime(2026, 3, 1, 12, 0, 0)) : null);
            WawiKernStartup.Run(0, false);
            prireTec.DB.Verbindung = () => fake;
            // Each overview shown: its rows are noted and it is closed.
            var gezeigt = new List<string[][]>();
            // The handler runs whenever the message loop goes idle, so it finds and closes the
            // overviews while the service calls are still showing them.
            EventHandler idle = (sender, e) =>
            {
                // The forms are copied into a list first, because closing a form changes
                // Application.OpenForms while it is being enumerated.
                foreach (var form in Application.OpenForms.OfType<CYLATRO.Wawi.Amazon.BuchungsdatenUebersicht.BuchungsdatenUebersichtForm>().Where(f => f.Visible).ToList())
                {
                    gezeigt.Add(form.Controls.Find("lvBuchungsdaten", true).OfType<System.Windows.Forms.ListView>().Single().Items.Cast<ListViewItem>()
                        .Select(zeile => zeile.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(zelle => zelle.Text).ToArray()).ToArray());
                    form.Close();
                }
            };
            // This safety timer closes every open form after 30 s, so an overview that the idle
            // handler misses cannot block the test.
            var zeit = new Timer { Interval = 30000 };
            zeit.Tick += (sender, e) => Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Close());
            Application.Idle += idle;
            zeit.Start();
            try
            {
                // As the sales and marketplace windows' actions call it.
                var uebersicht = CYLATRO.Infrastructure.Ioc.DiContainer.Instance.GetInstance<CYLATRO.Wawi.Amazon.Contracts.BuchungsdatenUebersicht.IBuchungsdatenUebersichtDialogService>();
                // An empty list still shows an overview, but no statement is issued.
                uebersicht.ShowBuchungsdatenUebersicht(new List<string>());
                Assert.That(fake.Statements, Is.Empty);

                // The duplicate 302-1 is passed on purpose. It is expected to reach the query only
                // once.
                uebersicht.ShowBuchungsdatenUebersicht(new List<string> { "302-1", "302-2", "302-1" });
            }
            finally
            {
                // Cleanup runs before the assertions, so a failed assertion never leaves the idle
                // handler or the global connection in place.
                zeit.Dispose();
                Application.Idle -= idle;
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }

            // Only one statement is recorded across both calls, so the empty call queried nothing.
            var abfrage = fake.Statements.Single();
            // The duplicates are removed before binding, which gives two parameters for three
            // numbers.
            Assert.That(abfrage.Key, Does.Contain("WHERE t.cExterneAuftragsnummer IN (@p0, @p1)"));
            Assert.That(new[] { abfrage.Value["@p0"], abfrage.Value["@p1"] }, Is.EqualTo(new[] { "302-1", "302-2" }));
            // Two overviews were shown: the first one, for the empty list, has no rows.
            Assert.That(gezeigt, Has.Count.EqualTo(2));
            Assert.That(gezeigt[0], Is.Empty);
            // The row holds the order number, the receipt id, the receipt number and the receipt
            // date. The date is stored as UTC and shown in local time with the "g" format.
            Assert.That(gezeigt[1].Single(), Is.EqualTo(new[] { "302-1", "12", "EB-12", new DateTime(2026, 3, 1, 12, 0, 0, DateTimeKind.Utc).ToLocalTime().ToString("g") }));
        }
    }
}
