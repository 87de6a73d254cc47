/*
 * Loads the shipping window's tracking parcel, fulfilment order and delivery note lists against a
 * FakeConnection built per test. Each fake answers its list's main select and the lookup selects
 * that fill the filter combo boxes; SetUp saves DB.Verbindung and TearDown restores it. Controls
 * live on a plain Form that is shown so their handles exist, and data sources from
 * VersandverwaltungDataSource are started with Resume once bound. Auswahl picks combo items by
 * display text, and query text and parameters are read back from the fake's Statements. Warten
 * pumps messages until a list fills or an action fires.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Wawi.TrackAndTrace.Configuration.Contract;
using melveFen.Forms.Versandverwaltung.CylatroTrackingPaketListe.Forms;
using melveFen.Forms.Versandverwaltung.Lieferscheinliste.Forms;
using melveFen.Forms.Versandverwaltung.Models;
using NUnit.Framework;
using prireTec;
using TrackingStatus = melveFen.Forms.Versandverwaltung.CylatroTrackingPaketListe.Enums.TrackingStatus;

namespace melveFen.Tests
{
    /// <summary>
    /// The shipping window's lists (Forms/Versandverwaltung/*liste) loaded through the window's data source
    /// (<see cref="VersandverwaltungDataSource"/>) on a faked connection.
    /// </summary>
    [TestFixture]
    public class VersandverwaltungListenTests
    {
        private Func<System.Data.Common.DbConnection> _verbindung;

        [SetUp]
        public void Verbindung() => _verbindung = DB.Verbindung;

        [TearDown]
        public void Zuruecksetzen() => DB.Verbindung = _verbindung;

        [Test]
        public void TrackingPaketliste_ListsTheRegisteredPackages_AsItsFilterBarNarrowsThem_AndItsClearButtonWidensThemAgain()
        {
            // The main select returns one parcel with status 50 and provider 1. The "kWert" lookup
            // fills the shipping method combo with one entry whose key is 3.
            var fake = new FakeConnection((sql, p) =>
                sql.StartsWith("SELECT tVersand.kVersand, tVersand.kLieferschein", StringComparison.Ordinal)
                    ? FakeConnection.Row("kVersand", 12, "kLieferschein", 4, "kBestellung", 6, "kKunde", 9, "cIdentCode", "00340434", "nTrackingStatus", 50,
                        "nTrackAndTraceProvider", 1, "cLieferscheinNr", "LS-4", "cAuftragsNr", "AU-6", "cVersandart", "DHL Paket", "LacName", "Muster", "RacOrt", "Berlin",
                        "dNaechsteAbfrage", new DateTime(2026, 3, 3, 8, 0, 0, DateTimeKind.Utc))
                : sql.StartsWith("SELECT kVersandArt AS kWert", StringComparison.Ordinal) ? FakeConnection.Row("kWert", 3, "cName", "DHL Paket")
                : null);
            DB.Verbindung = () => fake;
            var pakete = new VersandverwaltungDataSource().RequestCylatroTrackingPaketlisteDataSource(null);
            using (var form = new Form())
            {
                var filterBar = new CylatroTrackingPaketlisteFilterControl { Dock = DockStyle.Fill };
                form.Controls.Add(filterBar);
                form.Show();
                // The filter is bound only after the form is shown, and the source is resumed only
                // after binding; only then is data read.
                filterBar.DataSource = pakete.Filter;
                pakete.Resume();

                var paket = pakete.GetData().Single();
                Assert.That(new object[] { paket.kVersand, paket.kLieferschein, paket.kBestellung, paket.kKunde, paket.TrackingId, paket.Lieferscheinnummer, paket.Auftragsnummer },
                    Is.EqualTo(new object[] { 12, 4, 6, 9, "00340434", "LS-4", "AU-6" }));
                Assert.That(new object[] { paket.TrackingStatus, paket.TrackingServiceProvider, paket.Versandart, paket.LieferadresseNachname, paket.RechnungsadresseOrt },
                    Is.EqualTo(new object[] { TrackingStatus.Delivered, TrackAndTraceProvider.DHL, "DHL Paket", "Muster", "Berlin" }));
                // A delivered package is asked no more.
                Assert.That(paket.NextUpdateAttempt, Is.Null);

                // The carrier, the status and the shipping method chosen in the filter bar narrow the query, as parameters.
                Auswahl(filterBar, "cmbVersanddienstleister", "DPD");
                Auswahl(filterBar, "cmbSendungsZustand", "Problem");
                Auswahl(filterBar, "cmbVersandart", "DHL Paket");
                // ToList forces enumeration, so the narrowed query is actually sent and recorded.
                pakete.GetData().ToList();
                // Statements pairs each SQL text with its parameters; Last takes the query sent by
                // the ToList just above.
                var abfrage = fake.Statements.Last(s => s.Key.Contains("FROM Shipping.tPackage"));
                Assert.That(abfrage.Key, Does.Contain("tVersand.kVersandArt = @p0").And.Contain("tPackage.nTrackAndTraceProvider = @p1").And.Contain("tPackage.nTrackingStatus = @p2"));
                // 3 is the key the lookup gave the chosen shipping method; 2 and 100 are the
                // values expected for the chosen carrier and status entries.
                Assert.That(new[] { abfrage.Value["@p0"], abfrage.Value["@p1"], abfrage.Value["@p2"] }, Is.EqualTo(new object[] { 3, 2, 100 }));

                Knopf(filterBar, "btnDeleteFilters").PerformClick();
                pakete.GetData().ToList();
                // Once the filters are cleared, the query carries no WHERE clause at all.
                Assert.That(fake.Statements.Last(s => s.Key.Contains("FROM Shipping.tPackage")).Key, Does.Not.Contain("WHERE"));
                Assert.That(Auswahl(filterBar, "cmbVersanddienstleister").SelectedItem.ToString(), Is.EqualTo("Alle Versanddienstleister"));

                // A search run in the filter bar's process box searches the parcel's, the note's and the order's numbers.
                var vorgangSuche = (privaNix.CustomizableSearchTextBox)filterBar.Controls.Find("stbVorgang", true).Single();
                vorgangSuche.Parameter = new prireTec.BusinessLayer.SearchParameter("0034");
                vorgangSuche.Suchen();
                pakete.GetData().ToList();
                abfrage = fake.Statements.Last(s => s.Key.Contains("FROM Shipping.tPackage"));
                Assert.That(abfrage.Key, Does.Contain("(tVersand.cIdentCode LIKE @p0 OR tLieferschein.cLieferscheinNr LIKE @p0 OR tAuftrag.cAuftragsNr LIKE @p0)"));
                // The search text is wrapped in % for a substring LIKE, and the one @p0 is reused
                // for all three number columns.
                Assert.That(abfrage.Value["@p0"], Is.EqualTo("%0034%"));
            }
        }

        /// <summary>
        /// The tracking parcel list control, wired as the window wires it: choosing a parcel reports it, and "mark as
        /// delivered" runs with the chosen parcels.
        /// </summary>
        [Test]
        public void TrackingPaketlisteControl_ShowsTheParcels_AndMarksTheChosenOneAsDelivered()
        {
            // Status 100 here, the same value that the earlier filter test binds for the "Problem"
            // choice.
            var fake = new FakeConnection((sql, p) =>
                sql.StartsWith("SELECT tVersand.kVersand, tVersand.kLieferschein", StringComparison.Ordinal)
                    ? FakeConnection.Row("kVersand", 12, "kLieferschein", 4, "cIdentCode", "00340434", "nTrackingStatus", 100, "cLieferscheinNr", "LS-4")
                    : null);
            DB.Verbindung = () => fake;
            var bereich = new VersandverwaltungDataSource();
            var gewaehlt = new System.Collections.Generic.List<int>();
            var zugestellt = new System.Collections.Generic.List<int>();
            using (var form = new Form())
            {
                var liste = new CylatroTrackingPaketlisteControl { Dock = DockStyle.Fill };
                form.Controls.Add(liste);
                form.Show();
                // All three sources are set before CylatroTrackingPakete is resumed, so the
                // control is fully wired before the first load.
                liste.TrackingPakete = bereich.RequestCylatroTrackingPaketlisteDataSource(null);
                liste.TrackingDetails = bereich.RequestCylatroTrackingDetailDataSource(null);
                liste.TrackingMessages = bereich.RequestCylatroTrackingMessageDataSource(null);
                liste.ActionSelectionChanged.Run += (sender, e) => gewaehlt.AddRange(e.Element.Select(paket => paket.kVersand));
                liste.ActionMarkAsDelivered.Run += (sender, e) => zugestellt.AddRange(e.Element.Select(paket => paket.kVersand));
                bereich.CylatroTrackingPakete.Resume();
                var pakete = (CYLATRO.Common.Forms.ListView.DataListView)liste.Controls.Find("lvCylatroTrackingPakete", true).Single();
                Warten(() => pakete.Items.Count > 0);
                var zustellen = Knopf(liste, "btnMarkAsDelivered");
                // With no parcel selected, the mark-as-delivered button starts disabled.
                Assert.That(zustellen.Enabled, Is.False);

                pakete.Items[0].Selected = true;
                // Selecting an item takes effect only as messages are processed, so the test waits
                // for the selection action to report it.
                Warten(() => gewaehlt.Count > 0);
                zustellen.PerformClick();

                Assert.That(gewaehlt.Last(), Is.EqualTo(12));
                // Exactly one run, holding only the selected parcel's kVersand.
                Assert.That(zugestellt, Is.EqualTo(new[] { 12 }));
            }
        }

        private static void Warten(Func<bool> bedingung)
        {
            // On timeout Warten returns without failing; the assertions that follow then report
            // the problem.
            var ende = DateTime.Now.AddSeconds(30);
            while (!bedingung() && DateTime.Now < ende)
            {
                Application.DoEvents();
                // The 20 ms pause between message pumps keeps the wait from spinning the CPU.
                System.Threading.Thread.Sleep(20);
            }
        }

        /// <summary>
        /// The fulfilment order list control, wired as the window wires it: it shows the orders with their order's number and
        /// delivery address, and "finished" in its state menu runs with the chosen order.
        /// </summary>
        [Test]
        public void Fulfillmentauftragsliste_ListsTheFulfilmentOrders_AndSetsTheChosenOnesStateFinished()
        {
            // One fulfilment order row, with provider 2 and delivery address fields joined in from
            // the order.
            var fake = new FakeConnection((sql, p) =>
                sql.StartsWith("SELECT tFulfillmentAuftrag.kFulfillmentAuftrag", StringComparison.Ordinal)
                    ? FakeConnection.Row("kFulfillmentAuftrag", 7, "kLieferschein", 4, "cLieferscheinnummer", "LS-4", "kBestellung", 6, "nFulfillmentDienstleister", 2,
                        "cAuftragsNr", "AU-6", "LacFirma", "Muster GmbH", "LacVorname", "Eva", "LacName", "Muster", "LacPLZ", "10115", "LacOrt", "Berlin")
                    : null);
            DB.Verbindung = () => fake;
            var bereich = new VersandverwaltungDataSource();
            var abgeschlossen = new System.Collections.Generic.List<int>();
            using (var form = new Form())
            {
                var liste = new melveFen.Forms.Versandverwaltung.Fulfillmentauftragsliste.Forms.FulfillmentauftragslisteControl { Dock = DockStyle.Fill };
                form.Controls.Add(liste);
                form.Show();
                liste.Fulfillmentauftraege = bereich.RequestFulfillmentauftragslisteDataSource(null);
                liste.ActionStatusAbgeschlossen.Run += (sender, e) => abgeschlossen.AddRange(e.Element.Select(auftrag => auftrag.Id));
                bereich.Fulfillmentauftraege.Resume();
                var auftraege = (CYLATRO.Common.Forms.ListView.DataListView)liste.Controls.Find("lvFulfillmentauftraege", true).Single();
                Warten(() => auftraege.Items.Count > 0);

                var auftrag = bereich.Fulfillmentauftraege.GetData().Single();
                Assert.That(new object[] { auftrag.Id, auftrag.kLieferschein, auftrag.cLieferscheinnummer, auftrag.cAuftragsNr, auftrag.nFulfillmentDienstleister },
                    Is.EqualTo(new object[] { 7, 4, "LS-4", "AU-6", 2 }));
                Assert.That(new[] { auftrag.LieferadresseFirma, auftrag.LieferadresseVorname, auftrag.LieferadresseNachname, auftrag.LieferadressePlz, auftrag.LieferadresseOrt },
                    Is.EqualTo(new[] { "Muster GmbH", "Eva", "Muster", "10115", "Berlin" }));
                // Lieferadresse joins the order address with nTyp 0 on the order key held in
                // kBestellung.
                Assert.That(fake.Statements.Last(s => s.Key.Contains("FROM dbo.tFulfillmentAuftrag")).Key,
                    Does.Contain("LEFT JOIN Verkauf.tAuftragAdresse AS Lieferadresse ON Lieferadresse.kAuftrag = tFulfillmentAuftrag.kBestellung AND Lieferadresse.nTyp = 0"));

                auftraege.Items[0].Selected = true;
                // cmsStatus is a non-public field, so it is read by reflection; a renamed field
                // makes GetField return null and the GetValue call throw.
                var status = (ContextMenuStrip)typeof(melveFen.Forms.Versandverwaltung.Fulfillmentauftragsliste.Forms.FulfillmentauftragslisteControl)
                    .GetField("cmsStatus", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(liste);
                // The "Abgeschlossen" item becomes enabled only once the selection has been
                // processed, so clicking it earlier would do nothing.
                Warten(() => status.Items["tsmiAbgeschlossen"].Enabled);
                status.Items["tsmiAbgeschlossen"].PerformClick();

                Assert.That(abgeschlossen, Is.EqualTo(new[] { 7 }));
            }
        }

        /// <summary>
        /// The delivery note list's data source with its filter bar (the list control itself hosts a WPF ElementHost, which
        /// mono lacks, so it is not created here): the company chosen narrows the query, as a parameter; a note reads what
        /// keeps it from being deleted and how far its order is invoiced.
        /// </summary>
        [Test]
        public void Lieferscheinliste_ListsTheNotesItsFilterBarNarrows_WithWhatKeepsANoteFromBeingDeleted()
        {
            var fake = new FakeConnection((sql, p) =>
                sql.StartsWith("SELECT tLieferschein.kLieferschein", StringComparison.Ordinal)
                    ? FakeConnection.Row("kLieferschein", 4, "cLieferscheinNr", "LS-4", "kKunde", 9, "cAuftragsNr", "AU-6", "nRechnungStatus", 2, "nAnzahlVersendetePakete", 1,
                        "nIstDropshipping", 1, "LacName", "Muster")
                : sql.StartsWith("SELECT kFirma AS kWert", StringComparison.Ordinal) ? FakeConnection.Row("kWert", 2, "cName", "Muster GmbH")
                : null);
            DB.Verbindung = () => fake;
            var lieferscheine = new VersandverwaltungDataSource().RequestLieferscheinlisteDataSource(null);
            using (var form = new Form())
            {
                var filterBar = new FilterControl { Dock = DockStyle.Fill };
                form.Controls.Add(filterBar);
                form.Show();
                filterBar.DataSource = lieferscheine.Filter;
                lieferscheine.Resume();

                // Choosing the company's display text binds its lookup key 2 as @p0 in the next
                // query.
                Auswahl(filterBar, "cbFirma", "Muster GmbH");
                var lieferschein = lieferscheine.GetData().Single();

                var abfrage = fake.Statements.Last(s => s.Key.StartsWith("SELECT tLieferschein.kLieferschein"));
                Assert.That(abfrage.Key, Does.Contain("Beleg.kFirma = @p0"));
                Assert.That(abfrage.Value["@p0"], Is.EqualTo(2));
                Assert.That(new object[] { lieferschein.Id, lieferschein.LieferscheinNr, lieferschein.Auftragsnummer, lieferschein.KundeId, lieferschein.LieferadresseNachname },
                    Is.EqualTo(new object[] { 4, "LS-4", "AU-6", 9, "Muster" }));
                // nRechnungStatus 2 is expected to map to RechnungErstellt.
                Assert.That(lieferschein.RechnungStatusLieferschein, Is.EqualTo(melveFen.Forms.Versandverwaltung.Lieferscheinliste.Models.RechnungStatus.RechnungErstellt));
                // A shipped dropshipping note stays, as the window's deletion asks the row.
                Assert.That(lieferschein.IstLöschbar(out var meldung), Is.False);
                Assert.That(meldung, Does.Contain("Dropshipping"));
            }
        }

        /// <summary>
        /// Controls.Find searches all nested controls; Single fails if the name is missing or
        /// appears more than once.
        /// </summary>
        private static ComboBox Auswahl(Control control, string name) => (ComboBox)control.Controls.Find(name, true).Single();

        private static Button Knopf(Control control, string name) => (Button)control.Controls.Find(name, true).Single();

        private static void Auswahl(Control control, string name, string eintrag)
        {
            var box = Auswahl(control, name);
            // Matches by ToString, so the choice follows the shown text; Single throws if no item
            // or several items carry that text.
            box.SelectedItem = box.Items.Cast<object>().Single(item => item.ToString() == eintrag);
        }
    }
}
