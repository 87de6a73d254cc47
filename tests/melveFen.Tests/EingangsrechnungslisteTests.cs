/*
 * Drives the incoming-invoice list and its dialogs in real WinForms windows against a
 * FakeConnection, which answers each SQL statement according to how the statement starts. SetUp
 * starts the core, registers a substitute message service, clears the per-test answer tables and
 * installs the fake as DB.Verbindung; TearDown undoes each of these. Most tests build the list
 * through Liste, wait with Warten for rows or enabled actions, then fire an action whose modal
 * dialog an Application.Idle handler fills in and closes. A 30-second timer closes that dialog if
 * the handler never acts, and assertions read what the fake recorded through Sent, Inserted,
 * Updated and Statements.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Entities.dbo.Table;
using CYLATRO.Shared.Obfuscation;
using CYLATRO.Wawi.License.Core.Contracts;
using CYLATRO.Wawi.License.Core.Contracts.Domain.Request;
using CYLATRO.Wawi.License.Core.Contracts.Domain.Response;
using melveFen.Forms.Beschaffung.Eingangsrechnung;
using melveFen.Forms.Einkauf.Eingangsrechnung.Ausgangszahlung;
using melveFen.Forms.Zahlungsabgleich;
using melveFen.Forms.Zahlungsabgleich.Modules;
using melveFen.Forms.Einkaufsverwaltung.Eingangsrechnungsliste;
using melveFen.Forms.Einkaufsverwaltung.Eingangsrechnungsliste.Forms;
using melveFen.Forms.Einkaufsverwaltung.Models;
using melveFen.WawiKern;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;
using prireTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The incoming invoice list of the purchasing area (its control, its controller and the area's data sources, wired as
    /// the area's window wires them) on a faked connection: paying a released invoice opens its payments, which take a
    /// payment above the open amount only when the user agrees; deleting marks the invoice deleted and the list leaves it out.
    /// </summary>
    [TestFixture]
    public class EingangsrechnungslisteTests
    {
        /// <summary>
        /// One substitute serves every test of the fixture instance; tests script its YesNo answers
        /// with Returns and count its calls with Received.
        /// </summary>
        private readonly IMessageWindowService _messages = Substitute.For<IMessageWindowService>();
        /// <summary>
        /// Rebuilt in every SetUp, so statements recorded by one test never reach the next test's
        /// assertions.
        /// </summary>
        private FakeConnection _fake;
        /// <summary>
        /// Rows answered for the invoice's stored payments; null after SetUp, set only by the test
        /// that needs an existing payment.
        /// </summary>
        private DataTable _zahlungen;
        /// <summary>
        /// Outgoing payments found for payments; a row with kZahlungAusgang 77 ties one to payment
        /// 77.
        /// </summary>
        private DataTable _ausgaenge;
        /// <summary>
        /// Fallback for any statement the fixed branches in SetUp don't match; tests replace it to
        /// answer their own tables, and by default it answers null.
        /// </summary>
        private Func<string, DataTable> _weitere;
        /// <summary>
        /// Row for the single-invoice read; null keeps the default row built in SetUp.
        /// </summary>
        private DataTable _rechnung;

        /// <summary>
        /// Registers the given message service as a singleton; SetUp loads it with the substitute,
        /// TearDown with the program's own service.
        /// </summary>
        private sealed class TestModule : ModuleBase
        {
            private readonly IMessageWindowService _messages;

            public TestModule(IMessageWindowService messages) => _messages = messages;

            public override void Configure(ITypeRegistrar typeRegistrar)
            {
                typeRegistrar.AddSingleton(_messages);
            }
        }

        /// <summary>
        /// Created before anything else in SetUp and reset first in TearDown.
        /// </summary>
        private Verbindungsstand _stand;

        [SetUp]
        public void SetUp()
        {
            _stand = new Verbindungsstand();
            // Runs before the modules are loaded, so the substitute registered on the next line is
            // the message service the dialogs get.
            WawiKernStartup.Run(0, false);
            DiContainer.Instance.LoadModules(new[] { new TestModule(_messages) });
            // The substitute outlives each test; without clearing it, Received(1) and Received(2)
            // would also count calls made by earlier tests.
            _messages.ClearReceivedCalls();
            _zahlungen = null;
            _ausgaenge = null;
            _rechnung = null;
            // Default fallback: any statement not matched below gets null.
            _weitere = sql => null;
            // Branches compare with ordinal StartsWith, so only the statement's opening text
            // decides the answer; the TOP 0 column queries use exact equality instead.
            _fake = new FakeConnection((sql, p) =>
            {
                // The list's read: one invoice, key 9, released for payment, gross 119, which is
                // the open amount the payment test expects.
                if (sql.StartsWith("SELECT tEingangsrechnung.kEingangsrechnung", StringComparison.Ordinal))
                    return FakeConnection.Row("kEingangsrechnung", 9, "cEigeneRechnungsnummer", "ER-9", "cLieferant", "Holz AG", "nStatus", 5, "nZahlungFreigegeben", 1, "fNetto", 100m, "fBrutto", 119m);
                // Read of a single invoice, used by the edit and payment dialogs; its own number
                // and supplier are what the edit test reads back from the form.
                if (sql.StartsWith("SELECT * FROM tEingangsrechnung WHERE", StringComparison.Ordinal))
                    return _rechnung ?? FakeConnection.Row("kEingangsrechnung", 9, "cEigeneRechnungsnummer", "ER-9", "cFremdbelegnummer", "F-1", "nZahlungFreigegeben", 1, "cLieferant", "Holz AG", "dBelegdatum", new DateTime(2026, 3, 1), "dZahlungsziel", new DateTime(2026, 3, 15));
                // Gross sum of the positions, 119, the same as the list row's fBrutto.
                if (sql.StartsWith("SELECT ISNULL(SUM(fMenge * fEKNetto", StringComparison.Ordinal))
                    return FakeConnection.Row("fBrutto", 119m);
                // Null unless a test sets _ausgaenge.
                if (sql.StartsWith("SELECT kZahlungAusgang FROM tZahlungsabgleichAusgang", StringComparison.Ordinal))
                    return _ausgaenge;
                // Null unless a test sets _zahlungen.
                if (sql.StartsWith("SELECT * FROM tZahlung WHERE kEingangsrechnung", StringComparison.Ordinal))
                    return _zahlungen;
                // The only payment method, key 3; its name is asserted as cName of the inserted
                // payment.
                if (sql.StartsWith("SELECT kZahlungsart, cName FROM tZahlungsart", StringComparison.Ordinal))
                    return FakeConnection.Row("kZahlungsart", 3, "cName", "Überweisung");
                // Column layout of tZahlung with no rows, every column typed string by Spalten;
                // the record layer reads it when writing payments.
                if (sql == "SELECT TOP 0 * FROM tZahlung")
                    return Spalten("kZahlung", "cName", "dDatum", "fBetrag", "kBestellung", "kRechnung", "kGutschrift", "kEingangsrechnung", "kBenutzer", "kZahlungsart", "kZahlungsabgleichUmsatz",
                        "nAnzahlung", "nKeinExport", "cHinweis", "cSKRManuell", "cExternalTransactionId", "nZahlungstyp", "nZuweisungstyp", "cZuweisungsinfo", "nZuweisungswertung");
                // New payment key 501; the last test finds it again as kZahlungAusgang of the
                // outgoing payment.
                if (sql.StartsWith("INSERT INTO tZahlung", StringComparison.Ordinal))
                    return FakeConnection.Row("kZahlung", 501);
                // Exact match, so a statement on tEingangsrechnungZusatzkosten or a similar table
                // falls through to the fallback; nDeleted is included for the delete test's
                // update.
                if (sql == "SELECT TOP 0 * FROM tEingangsrechnung")
                    return Spalten("kEingangsrechnung", "kLieferant", "cLieferant", "cLandISO", "nStatus", "fFaktor", "dZahlungsziel", "nVerteilungsArt", "nDeleted");
                return _weitere(sql);
            });
            // From here on, every connection DB.Verbindung hands out is the fake.
            DB.Verbindung = () => _fake;
        }

        [TearDown]
        public void TearDown()
        {
            _stand.Zuruecksetzen();
            // Puts the real connection factory back.
            DB.Verbindung = DB.ConnectionFactory;
            // Runs before the real message service is loaded, so the column layouts this fixture
            // supplied don't reach another fixture.
            VergissSpalten();
            // The program's own message windows again for the fixtures after this one (the core starts only once).
            DiContainer.Instance.LoadModules(new[] { new TestModule(new CYLATRO.Wawi.Windows.MessageWindowService()) });
        }

        /// <summary>The payments and outgoing payments are written with this fixture's columns: the record layer forgets them for the next fixture.</summary>
        private static void VergissSpalten()
        {
            // Reads the record layer's private static per-table dictionary by reflection and locks
            // it while removing entries.
            var spalten = (System.Collections.IDictionary)typeof(cylatroObject).GetField("dSpaltenJeTabelle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            // Keys must match the names the record layer used: tZahlung plain, the outgoing
            // payments with the dbo. prefix, as in the tests' SQL.
            lock (spalten)
                foreach (string tabelle in new[] { "tZahlung", "dbo.tZahlungsabgleichAusgang" })
                    spalten.Remove(tabelle);
        }

        /// <summary>
        /// Builds a table with the given columns, all typed string, and no rows, as the answer to a
        /// TOP 0 column query.
        /// </summary>
        private static DataTable Spalten(params string[] columns)
        {
            var table = new DataTable();
            foreach (string column in columns)
                table.Columns.Add(column, typeof(string));
            return table;
        }

        /// <summary>
        /// With payment 9 open at 119, entering 200 asks the user, who says No, so nothing is
        /// written; entering 50 then writes one payment.
        /// </summary>
        [Test]
        public void Bezahlen_OpensThePaymentsOfTheReleasedInvoice_AndAPaymentAboveTheOpenAmountIsSavedOnlyWhenTheUserAgrees()
        {
            // Any YesNo question, such as the one about paying above the open amount, is answered
            // No.
            _messages.ShowMessage(Arg.Any<string>(), Arg.Any<string>(), MessageBoxButton.YesNo, Arg.Any<CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon>())
                .Returns(CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.No);
            // Null and -1 stay if the idle handler never found the dialog, and the assertions then
            // fail.
            decimal? restbetrag = null;
            int insertsNachAblehnung = -1;
            // Runs on every idle of the modal dialog's message loop; it acts only once a payment
            // dialog is visible and closes it at the end, so later idles find nothing to do.
            EventHandler idle = (sender, e) =>
            {
                // Visible skips a dialog that has been created but not yet shown.
                var dialog = Application.OpenForms.OfType<EingangsrechnungZahlung>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                restbetrag = dialog.Restbetrag;
                var betrag = (TextBox)dialog.Controls.Find("txtBetrag", true).Single();
                var setzen = (Button)dialog.Controls.Find("btnSetzen", true).Single();
                // Formatted with the current culture, as a user would type it into the box.
                betrag.Text = (200m).ToString();
                setzen.PerformClick();
                // Counted between the two clicks, so the refused 200 is checked apart from the
                // accepted 50.
                insertsNachAblehnung = _fake.Sent("INSERT INTO tZahlung").Count;
                betrag.Text = (50m).ToString();
                setzen.PerformClick();
                // Closing ends the modal loop, so Fire below returns.
                dialog.Close();
            };

            using (var form = new Form())
            {
                var (control, rechnungen) = Liste(form);
                // A selected invoice is what enables the payment action.
                rechnungen.Items[0].Selected = true;
                // The list may read its invoices once more and lose the selection: the invoice is chosen again.
                Warten(() => { if (rechnungen.SelectedItems.Count == 0 && rechnungen.Items.Count > 0) rechnungen.Items[0].Selected = true; return control.ActionEingangsrechnungBezahlen.Enabled; });
                // Baseline count of list reads, so a reload after the dialog closes can be
                // detected.
                int abfragen = _fake.Sent("SELECT tEingangsrechnung.kEingangsrechnung").Count;

                Application.Idle += idle;
                // If the handler never acts, the timer closes the dialog after 30 seconds so the
                // test ends with failed assertions instead of hanging.
                var ende = new System.Windows.Forms.Timer { Interval = 30000 };
                ende.Tick += (sender, e) => Application.OpenForms.OfType<EingangsrechnungZahlung>().ToList().ForEach(f => f.Close());
                ende.Start();
                try
                {
                    // Blocks until the payment dialog closes; the idle handler does the work
                    // meanwhile.
                    control.ActionEingangsrechnungBezahlen.Fire();
                }
                finally
                {
                    // Stopping the timer and unhooking the handler keeps them from acting on forms
                    // of later tests.
                    ende.Stop();
                    Application.Idle -= idle;
                }

                // The list reads its invoices again in the background.
                Warten(() => _fake.Sent("SELECT tEingangsrechnung.kEingangsrechnung").Count > abfragen);
                Assert.That(restbetrag, Is.EqualTo(119m));
                Assert.That(insertsNachAblehnung, Is.EqualTo(0), "200 is above the open 119 and the user said no");
                Assert.That(_fake.Sent("INSERT INTO tZahlung").Count, Is.EqualTo(1));
                // The payment belongs to invoice 9, the key of the list row.
                Assert.That(_fake.Inserted("tZahlung", "kEingangsrechnung"), Is.EqualTo(9));
                Assert.That(Convert.ToDecimal(_fake.Inserted("tZahlung", "fBetrag"), System.Globalization.CultureInfo.InvariantCulture), Is.EqualTo(-50m), "a payment on an incoming invoice goes out");
                Assert.That(_fake.Inserted("tZahlung", "cName"), Is.EqualTo("Überweisung"));
                Assert.That(_fake.Sent("SELECT tEingangsrechnung.kEingangsrechnung").Count, Is.GreaterThan(abfragen), "the list is read again");
            }
        }

        /// <summary>
        /// The edit dialog shows the chosen invoice's data; Cancel sends no new list read.
        /// </summary>
        [Test]
        public void Bearbeiten_OpensTheChosenIncomingInvoice_AndCancellingLeavesTheListAsItWas()
        {
            string nummer = null;
            string lieferant = null;
            EventHandler idle = (sender, e) =>
            {
                var form = Application.OpenForms.OfType<Eingangsrechnung>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                nummer = form.Controls.Find("tbEigeneRechnungsnummer", true).Single().Text;
                lieferant = form.Controls.Find("tbLieferant", true).Single().Text;
                // Setting DialogResult on a modal form closes it, which ends Fire.
                form.DialogResult = DialogResult.Cancel;
            };

            using (var form = new Form())
            {
                var (control, rechnungen) = Liste(form);
                rechnungen.Items[0].Selected = true;
                // The list may read its invoices once more and lose the selection: the invoice is chosen again.
                Warten(() => { if (rechnungen.SelectedItems.Count == 0 && rechnungen.Items.Count > 0) rechnungen.Items[0].Selected = true; return control.ActionEingangsrechnungBearbeiten.Enabled; });
                int abfragen = _fake.Sent("SELECT tEingangsrechnung.kEingangsrechnung").Count;

                Application.Idle += idle;
                var ende = new System.Windows.Forms.Timer { Interval = 30000 };
                ende.Tick += (sender, e) => Application.OpenForms.OfType<Eingangsrechnung>().ToList().ForEach(f => f.Close());
                ende.Start();
                try
                {
                    control.ActionEingangsrechnungBearbeiten.Fire();
                }
                finally
                {
                    ende.Stop();
                    Application.Idle -= idle;
                }

                // The first single-invoice read carries key 9 among its parameters.
                Assert.That(_fake.Sent("SELECT * FROM tEingangsrechnung WHERE").First().Values, Has.Member(9));
                Assert.That(new[] { nummer, lieferant }, Is.EqualTo(new[] { "ER-9", "Holz AG" }));
                // Lets any reload posted when the dialog closed run before the reads are counted;
                // an equal count means Cancel did not reload.
                Application.DoEvents();
                Assert.That(_fake.Sent("SELECT tEingangsrechnung.kEingangsrechnung").Count, Is.EqualTo(abfragen));
            }
        }

        /// <summary>
        /// The order list under the chosen invoice opens supplier order 21 in its own dialog, shown
        /// with that order's internal comment.
        /// </summary>
        [Test]
        public void BestellungOeffnen_OpensTheChosenSupplierOrderOfTheInvoice()
        {
            // As the manual supplier order's tests: no rights, no global options, no forms of the output.
            melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
            // Connection manager set up from a connection string naming no real server.
            CYLATRO.Database.DbConnectionManager.Current.Setup(CYLATRO.Database.DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
            // Kept so the finally block can restore it.
            var factory = DB.DatabaseConnectionFactory;
            // Every connection from this factory is a substitute.
            DB.DatabaseConnectionFactory = _ => Substitute.For<CYLATRO.Database.IDatabaseConnection>();
            // Sets the template-set repository's private list to an empty one by reflection.
            typeof(CYLATRO.Ausgabe.Vorlagensets.VorlagensetRepository).GetField("_vorlagensets", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .SetValue(CYLATRO.Ausgabe.Vorlagensets.VorlagensetRepository.ReadOnlyInstance, new List<CYLATRO.Ausgabe.Vorlagensets.IVorlagenset>());
            // Answers the invoice's order list, the order 21 itself, its supplier part, column
            // layouts, and a lock key 41; anything else goes to the manual order tests' master
            // data.
            _weitere = sql =>
            {
                if (sql.StartsWith("SELECT DISTINCT tLieferantenBestellung.kLieferantenBestellung", StringComparison.Ordinal))
                    return FakeConnection.Row("kLieferantenBestellung", 21, "cEigeneBestellnummer", "B-21", "cFremdbelegnummer", "");
                if (sql.StartsWith("SELECT * FROM tLieferantenBestellung WHERE", StringComparison.Ordinal))
                    return FakeConnection.Row("kLieferantenBestellung", 21, "kLieferant", 4, "kLieferantenBestellungLieferant", 11, "cEigeneBestellnummer", "B-21", "nStatus", 5,
                        "kLager", 2, "kFirma", 1, "cInternerKommentar", "alt");
                if (sql.StartsWith("SELECT * FROM tLieferantenBestellungLieferant WHERE", StringComparison.Ordinal))
                    return FakeConnection.Row("kLieferantenBestellungLieferant", 11, "kLieferant", 4, "cFirma", "Holz AG");
                if (sql.StartsWith("SELECT TOP 0 * FROM tLieferantenBestellung", StringComparison.Ordinal))
                    return LieferantenBestellungManuellTests.Spalten(LieferantenBestellungManuellTests.Spaltenliste[sql.Substring("SELECT TOP 0 * FROM ".Length)]);
                if (sql.StartsWith("INSERT INTO tLieferantenBestellungLock (", StringComparison.Ordinal))
                    return FakeConnection.Row("kLieferantenBestellungLock", 41);
                return LieferantenBestellungManuellTests.Stammdaten(sql);
            };
            string kommentar = null;
            EventHandler idle = (sender, e) =>
            {
                var bestellung = Application.OpenForms.OfType<melveFen.Forms.Beschaffung.LieferantenBestellungManuellEx>().FirstOrDefault(f => f.Visible);
                if (bestellung == null)
                    return;
                // The comment alt comes only from order 21's row, so reading it proves that order
                // was loaded.
                kommentar = bestellung.Controls.Find("tbInternerKommentar", true).Single().Text;
                bestellung.DialogResult = DialogResult.Cancel;
            };
            try
            {
                using (var form = new Form())
                {
                    var (control, rechnungen) = Liste(form);
                    rechnungen.Items[0].Selected = true;
                    // The order list is a private field of the control, read by reflection.
                    var bestellungen = (DataListView)typeof(EingangsrechnungsListeControl).GetField("listViewBestellungen", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(control);
                    // The orders load only after an invoice is selected.
                    Warten(() => bestellungen.Items.Count > 0);
                    bestellungen.Items[0].Selected = true;
                    Warten(() => control.ActionBestellungOeffnen.Enabled);

                    Application.Idle += idle;
                    var ende = new System.Windows.Forms.Timer { Interval = 30000 };
                    ende.Tick += (sender, e) => Application.OpenForms.OfType<melveFen.Forms.Beschaffung.LieferantenBestellungManuellEx>().ToList().ForEach(f => f.Close());
                    ende.Start();
                    try
                    {
                        control.ActionBestellungOeffnen.Fire();
                    }
                    finally
                    {
                        ende.Stop();
                        Application.Idle -= idle;
                    }
                }

                // The order read used key 21, the order chosen in the list.
                Assert.That(_fake.Sent("SELECT * FROM tLieferantenBestellung WHERE").First().Values, Has.Member(21));
                Assert.That(kommentar, Is.EqualTo("alt"), "the chosen order is shown");
            }
            finally
            {
                // Restores the saved factory and clears rights again, whether or not the test
                // passed.
                DB.DatabaseConnectionFactory = factory;
                melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
            }
        }

        /// <summary>
        /// The list reads only rows with nDeleted 0; deleting after a Yes sets nDeleted to 1 on
        /// invoice 9.
        /// </summary>
        [Test]
        public void Loeschen_MarksTheInvoiceDeleted_AndTheListLeavesDeletedInvoicesOut()
        {
            using (var form = new Form())
            {
                var (control, rechnungen) = Liste(form);
                Assert.That(_fake.Sent("SELECT tEingangsrechnung.kEingangsrechnung").Any(), Is.True);
                // The filter is checked on the last list read, which is the one that produced the
                // rows.
                Assert.That(_fake.Statements.Last(s => s.Key.StartsWith("SELECT tEingangsrechnung.kEingangsrechnung", StringComparison.Ordinal)).Key,
                    Does.Contain("tEingangsrechnung.nDeleted = 0"));
                // A selected invoice is what enables the delete action.
                rechnungen.Items[0].Selected = true;
                // The list may read its invoices once more and lose the selection: the invoice is chosen again.
                Warten(() => { if (rechnungen.SelectedItems.Count == 0 && rechnungen.Items.Count > 0) rechnungen.Items[0].Selected = true; return control.ActionEingangsrechnungLoeschen.Enabled; });

                // The question (a message box) is answered yes.
                var ja = new System.Windows.Forms.Timer { Interval = 200 };
                // Every 200 ms, while Fire blocks, any open form whose type name contains
                // MessageBox is answered Yes and closed.
                ja.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList()
                    .ForEach(f => { f.DialogResult = DialogResult.Yes; f.Close(); });
                ja.Start();
                try
                {
                    control.ActionEingangsrechnungLoeschen.Fire();
                }
                finally
                {
                    ja.Stop();
                }

                // The update sets nDeleted to 1.
                Assert.That(_fake.Updated("tEingangsrechnung", "nDeleted"), Is.EqualTo(1));
                // The update's key parameter @pk0 is invoice 9.
                Assert.That(_fake.Sent("UPDATE tEingangsrechnung SET ").Single()["@pk0"], Is.EqualTo(9));
            }
        }

        /// <summary>
        /// Deleting a cost still used on a position shows a message and keeps it; once unused it
        /// leaves the list, and OK deletes it.
        /// </summary>
        [Test]
        public void Zusatzkosten_ACostUsedOnAnInvoiceIsNotRemoved_AnUnusedOneIsDeletedOnOK()
        {
            // The stored additional cost 2; first used on an invoice's position, then not.
            string benutzt = "1";
            // The lambda captures benutzt, so setting it inside the idle handler changes the next
            // count answered; counts are answered as strings.
            _weitere = sql => sql.StartsWith("SELECT * FROM tEingangsrechnungZusatzkosten", StringComparison.Ordinal)
                ? FakeConnection.Row("kEingangsrechnungZusatzkosten", 2, "cName", "Zoll", "nGLD", 1, "nPreis", 1)
                : sql.StartsWith("SELECT COUNT(*) FROM tEingangsrechnungPosZusatzkosten WHERE kZusatzkosten", StringComparison.Ordinal) ? FakeConnection.Row("nAnzahl", benutzt)
                : sql.StartsWith("SELECT COUNT(*) FROM tEingangsrechnungZusatzkosten WHERE", StringComparison.Ordinal) ? FakeConnection.Row("nAnzahl", "1") : null;
            int zeilen = -1;
            // Declared first so the lambda can refer to itself and unhook.
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                var dialog = Application.OpenForms.OfType<ZusatzkostenVerwaltung>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                // Unhooked at once, so the clicks below, which may pump messages, don't run the
                // handler again.
                Application.Idle -= idle;
                var kosten = (talteNor.cylatroListViewEx.cylatroListViewEx)dialog.Controls.Find("lvZusatzkosten", true).Single();
                // Selects cost 2, the only row.
                kosten.SelectedIndices.Add(0);
                ((Button)dialog.Controls.Find("btnDelete", true).Single()).PerformClick();
                // The second delete now sees the cost as unused.
                benutzt = "0";
                ((Button)dialog.Controls.Find("btnDelete", true).Single()).PerformClick();
                // Zero rows after the second delete shows it left the list before OK.
                zeilen = kosten.VirtualListSize;
                ((privaNix.cylatroDialogFooter)dialog.Controls.Find("cylatroDialogFooter1", true).Single()).getButton(privaNix.cylatroFooterType.OK).PerformClick();
            };
            using (var form = new Form())
            {
                var (control, _) = Liste(form);
                Application.Idle += idle;
                var ende = new System.Windows.Forms.Timer { Interval = 30000 };
                ende.Tick += (sender, e) => Application.OpenForms.OfType<ZusatzkostenVerwaltung>().ToList().ForEach(f => f.Close());
                ende.Start();
                try
                {
                    ((talteNor.Actions.SimpleAction)control.ActionZusatzkostenOeffnen).Fire();
                }
                finally
                {
                    ende.Stop();
                    Application.Idle -= idle;
                }
            }

            // Exactly one message with the used-cost text, from the first delete.
            _messages.Received(1).ShowMessage(melveFen.Forms.Beschaffung.Eingangsrechnung.Resources.EingangsrechnungResource.ZusatzkostenVerwaltung_MessageBox_Zusatzkosten_In_Eingangsrechnungen,
                Arg.Any<string>(), Arg.Any<MessageBoxButton>(), Arg.Any<CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon>(), Arg.Any<bool>());
            Assert.That(zeilen, Is.EqualTo(0), "the unused cost is taken from the list");
            // OK deletes cost 2 once.
            Assert.That(_fake.Sent("DELETE FROM tEingangsrechnungZusatzkosten").Single()["@pk0"], Is.EqualTo(2));
        }

        /// <summary>
        /// Payment 77 covers the invoice's whole 119 and has an outgoing payment, so setting or
        /// removing it only shows a message and writes nothing.
        /// </summary>
        [Test]
        public void APaymentWithAnOutgoingPayment_IsNeitherChangedNorRemoved()
        {
            // An outgoing payment of 119, written as -119, leaves 119 - 119 = 0 open.
            _zahlungen = FakeConnection.Row("kZahlung", 77, "kEingangsrechnung", 9, "fBetrag", -119m, "cName", "Überweisung");
            // Links an outgoing payment to payment 77.
            _ausgaenge = FakeConnection.Row("kZahlungAusgang", 77);
            using (var dialog = new EingangsrechnungZahlung(9))
            {
                // Shown non-modal, so the test calls the dialog's methods directly.
                dialog.Show();
                Assert.That(dialog.Restbetrag, Is.EqualTo(0m));
                var zahlungen = (ListView)dialog.Controls.Find("lvZahlungen", true).Single();
                zahlungen.Items[0].Selected = true;
                ((TextBox)dialog.Controls.Find("txtBetrag", true).Single()).Text = "10";

                // Each call is refused with one message: two in all.
                dialog.ZahlungSetzen();
                dialog.ZahlungEntfernen();

                // Both refusals use the ShowMessage overload taking a text and false.
                _messages.Received(2).ShowMessage(Arg.Any<string>(), false);
                Assert.That(_fake.Statements.Any(s => s.Key.StartsWith("UPDATE tZahlung", StringComparison.Ordinal) || s.Key.StartsWith("DELETE FROM tZahlung", StringComparison.Ordinal)
                    || s.Key.StartsWith("INSERT INTO tZahlung", StringComparison.Ordinal)), Is.False);
            }
        }

        /// <summary>
        /// Paying 50 opens the outgoing payment; the user picks the supplier's second account and
        /// the only sending account, and the stored payment becomes the transfer.
        /// </summary>
        [Test]
        public void ANewPayment_OpensItsOutgoingPayment_WhichIsStoredForTheInvoice_AndTheBankTransferBooksThePayment()
        {
            // Behind the banking SDK's licence: the test's licence server grants it (the program's stand-in refuses).
            var lizenz = Substitute.For<ILicenseService>();
            // Any request for the banking SDK answer is granted.
            lizenz.Request<ZahlungsabgleichSdkResponse>(Arg.Any<LicenseRequest>()).Returns(new ZahlungsabgleichSdkResponse { IsValid = true });
            // Replaces the licence service for this test; the finally block loads the program's
            // own again.
            DiContainer.Instance.LoadModules(new ModuleBase[] { new LizenzModule(lizenz) });
            // The invoice of supplier 4 (paid in EUR, one bank account) over 119.00; the user may purchase and see the payments;
            // one XS2A current account (70, "Hausbank") sends transfers, booked as payment method 12.
            _rechnung = FakeConnection.Row("kEingangsrechnung", 9, "kLieferant", 4, "cEigeneRechnungsnummer", "ER-9", "cFremdbelegnummer", "F-1", "nZahlungFreigegeben", 1, "cLieferant", "Holz AG");
            // Module 7 of the XS2A kind; its settings name the same IBAN as the account 70 set up
            // below.
            var modul = FakeConnection.Row("kZahlungsabgleichModul", 7, "cModulID", ZahlungsabgleichModulId.Xs2A.ToString(),
                "cEinstellungen", DefaultObfuscator.Instance.Obfuscate("{\"AccountType\":0,\"IBAN\":\"DE02120300000000202051\",\"AccountHolder\":\"Muster GmbH\",\"IsSynchronized\":true}"));
            // Two accounts of supplier 4, keys 8 and 9; the added row follows the same column
            // order.
            var konten = FakeConnection.Row("kKontoDaten", 8, "kLieferant", 4, "cInhaber", "Holz AG", "cIBAN", "DE89370400440532013000", "cBIC", "COBADEFFXXX");
            konten.Rows.Add(9, 4, "Holz AG", "DE12500105170648489890", "INGDDEFFXXX");
            // Answers the user's rights, the module, the supplier in EUR, its accounts, the
            // standard currency, and the outgoing payments' columns and new key 601.
            _weitere = sql =>
                sql.StartsWith("SELECT kRecht FROM dbo.tRechte", StringComparison.Ordinal) ? Rechte(BenutzerRecht.BESCHAFFUNG, BenutzerRecht.ZAHLUNGSABGLEICH_VIEW)
                : sql.StartsWith("SELECT * FROM dbo.tZahlungsabgleichModul", StringComparison.Ordinal) ? modul
                : sql.StartsWith("SELECT * FROM tLieferant", StringComparison.Ordinal) ? FakeConnection.Row("kLieferant", 4, "cFirma", "Holz AG", "cWaehrungISO", "EUR")
                : sql.StartsWith("SELECT * FROM tkontodaten WHERE kLieferant", StringComparison.Ordinal) ? konten
                : sql.StartsWith("SELECT TOP 1 * FROM tWaehrung WHERE nStandard = 1", StringComparison.Ordinal) ? FakeConnection.Row("kWaehrung", 1, "cEAMapping", "EUR")
                : sql == "SELECT TOP 0 * FROM dbo.tZahlungsabgleichAusgang"
                    ? Spalten("kZahlungsabgleichAusgang", "kZahlungsabgleichKonto", "kZahlungsabgleichUmsatzEingang", "kZahlungsabgleichUmsatzAusgang", "kKunde", "kLieferant",
                        "kGutschrift", "kEingangsrechnung", "fBetrag", "cWaehrungISO", "cName", "cKonto", "cKontozusatz", "cVerwendungszweck", "cInternerKommentar",
                        "nVollstaendigerReferenzbetrag", "dAnlagedatum", "kAnlagebenutzer", "dBuchungsdatum", "kBuchungsbenutzer", "cTransaktionID", "kZahlungAusgang",
                        "kZahlungEingang", "dFehlerdatum", "cFehler")
                : sql.StartsWith("INSERT INTO dbo.tZahlungsabgleichAusgang", StringComparison.Ordinal) ? FakeConnection.Row("kZahlungsabgleichAusgang", 601)
                : null;
            // Substitute database from the outgoing-payment tests.
            var datenbank = ZahlungsausgangTests.Datenbank();
            // One visible bank account, 70, of module 7, booking transfers as payment method 12.
            datenbank.Query<ZahlungsabgleichKontoEntity>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(new List<ZahlungsabgleichKontoEntity>
            {
                new() { Id = 70, ZahlungsabgleichModulId = 7, KontoIdentifikation = "DE02120300000000202051", Name = "Hausbank", Sichtbar = true, ZahlungsartUeberweisungId = 12 },
            });
            // Rights are cleared before the test and again in the finally block.
            global::melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
            // Reloads the account repository from the substitute database, so account 70 is the
            // one it knows.
            KontoRepository.Instance.Refresh(datenbank);
            string empfaenger = null;
            int angeboten = 0;
            // The account choice's layout, which its controller keeps under the form's namespace and name after OK.
            string layout = "Layout." + typeof(LieferantenKontoAuswaehlenForm).Namespace + nameof(LieferantenKontoAuswaehlenForm), gespeichert;
            // Written empty first, so a non-empty value afterwards means the form stored its
            // layout.
            lanvaFen.SettingsStore.Write(layout, "", lanvaFen.NodePath.Settings);
            EventHandler idle = (sender, e) =>
            {
                var auswahl = Application.OpenForms.OfType<LieferantenKontoAuswaehlenForm>().FirstOrDefault(f => f.Visible);
                // The angeboten guard makes the account choice handled once.
                if (auswahl != null && angeboten == 0)
                {
                    // The supplier's accounts: the user takes the second.
                    var liste = (CYLATRO.Common.Forms.ListView.TypedDataListView<LieferantenKontoViewModel>)typeof(LieferantenKontoAuswaehlenForm)
                        .GetField("dataListView", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(auswahl);
                    // Counts the accounts offered; two are expected.
                    angeboten = ((DataListView)auswahl.Controls.Find("dataListView1", true).Single()).Items.Count;
                    // The second account, key 9, with the IBAN asserted later as cKonto.
                    liste.SelectedItem = liste.DataSource.ElementAt(1);
                    ((privaNix.cylatroDialogFooter)auswahl.Controls.Find("footer", true).Single()).getButton(privaNix.cylatroFooterType.OK).PerformClick();
                    // The outgoing-payment form is handled on a later idle, once the choice is
                    // closed.
                    return;
                }
                var ausgang = Application.OpenForms.OfType<EingangsrechnungAusgangszahlungForm>().FirstOrDefault(f => f.Visible);
                // Empfaenger set means the outgoing-payment form was already handled.
                if (ausgang == null || empfaenger != null)
                    return;
                // The supplier's first account with an IBAN is chosen; the user chooses another and the account that sends.
                empfaenger = ausgang.DataSource.Iban;
                ((talteNor.Actions.BaseAction)ausgang.ActionEmpfaengerKontoAuswaehlen).Fire();
                // Single holds only while exactly one sending account, 70, is offered.
                ausgang.DataSource.ZahlungsabgleichKonto = ausgang.DataSource.ZahlungsabgleichKonten.Single();
                // OK on the outgoing payment writes it and ends the dialog.
                ausgang.DialogFooter.getButton(privaNix.cylatroFooterType.OK).PerformClick();
            };
            Application.Idle += idle;
            var ende = new System.Windows.Forms.Timer { Interval = 30000 };
            ende.Tick += (sender, e) => Application.OpenForms.OfType<EingangsrechnungAusgangszahlungForm>().ToList().ForEach(f => f.Close());
            ende.Start();
            try
            {
                using (var dialog = new EingangsrechnungZahlung(9))
                {
                    // Non-modal; ZahlungSetzen below opens the outgoing-payment dialog, which the
                    // idle handler fills in.
                    dialog.Show();
                    ((TextBox)dialog.Controls.Find("txtBetrag", true).Single()).Text = (50m).ToString();
                    dialog.ZahlungSetzen();
                }
            }
            finally
            {
                // Everything changed above is undone here, even when the dialog failed.
                ende.Stop();
                Application.Idle -= idle;
                // Read before the layout is reset, for the assertion below.
                gespeichert = lanvaFen.SettingsStore.Read(layout, lanvaFen.NodePath.Settings);
                lanvaFen.SettingsStore.Write(layout, "", lanvaFen.NodePath.Settings);
                // Empties the module rows the fallback still answers with, then reloads the
                // accounts.
                modul.Rows.Clear();
                KontoRepository.Instance.Refresh(datenbank);
                global::melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
                // Puts the program's own licence service back.
                DiContainer.Instance.LoadModules(new ModuleBase[] { new LizenzModule(new CYLATRO.Wawi.License.Core.ApplicationServices.LicenseService()) });
            }

            // The account proposed first is the supplier's first account with an IBAN, key 8.
            Assert.That(empfaenger, Is.EqualTo("DE89370400440532013000"));
            // The outgoing payment: 50.00 in EUR from the bank account to the supplier's account, for payment 501 of invoice 9.
            Assert.That(_fake.Inserted("dbo.tZahlungsabgleichAusgang", "kEingangsrechnung"), Is.EqualTo(9));
            // 501 is the key the fake returned for the inserted payment.
            Assert.That(_fake.Inserted("dbo.tZahlungsabgleichAusgang", "kZahlungAusgang"), Is.EqualTo(501));
            Assert.That(_fake.Inserted("dbo.tZahlungsabgleichAusgang", "kZahlungsabgleichKonto"), Is.EqualTo(70), "the account that sends it");
            Assert.That(Convert.ToDecimal(_fake.Inserted("dbo.tZahlungsabgleichAusgang", "fBetrag"), System.Globalization.CultureInfo.InvariantCulture), Is.EqualTo(50m));
            Assert.That(angeboten, Is.EqualTo(2), "the supplier's accounts to choose from");
            Assert.That(gespeichert, Is.Not.Empty, "the account choice's layout kept");
            Assert.That(_fake.Inserted("dbo.tZahlungsabgleichAusgang", "cKonto"), Is.EqualTo("DE12500105170648489890"), "to the account chosen");
            Assert.That(_fake.Inserted("dbo.tZahlungsabgleichAusgang", "cVerwendungszweck"), Is.EqualTo("F-1"));
            // The payment becomes the bank transfer: still going out, booked with the account's transfer method.
            Assert.That(Convert.ToDecimal(_fake.Updated("tZahlung", "fBetrag"), System.Globalization.CultureInfo.InvariantCulture), Is.EqualTo(-50m));
            // 12 is account 70's transfer payment method.
            Assert.That(_fake.Updated("tZahlung", "kZahlungsart"), Is.EqualTo(12));
        }

        /// <summary>
        /// Registers the given licence service as a singleton.
        /// </summary>
        private sealed class LizenzModule : ModuleBase
        {
            private readonly ILicenseService _lizenz;

            public LizenzModule(ILicenseService lizenz) => _lizenz = lizenz;

            public override void Configure(ITypeRegistrar typeRegistrar) => typeRegistrar.AddSingleton(_lizenz);
        }

        /// <summary>
        /// Builds the rights answer: one kRecht row per right, as its integer value.
        /// </summary>
        private static DataTable Rechte(params BenutzerRecht[] rechte)
        {
            var table = new DataTable();
            table.Columns.Add("kRecht", typeof(int));
            foreach (BenutzerRecht recht in rechte)
                table.Rows.Add((int)recht);
            return table;
        }

        /// <summary>The list control with its controller and the area's data sources, as the purchasing window wires them.</summary>
        private (EingangsrechnungsListeControl, DataListView) Liste(Form form)
        {
            var bereich = new EinkaufsverwaltungDataSource();
            // Resume(false) on the list source before it is handed to the control.
            bereich.EingangsrechnungListeDataSource.Resume(false);
            var control = new EingangsrechnungsListeControl { Dock = DockStyle.Fill };
            form.Controls.Add(control);
            form.Show();
            control.Eingangsrechnungen = bereich.EingangsrechnungListeDataSource;
            control.Posliste = bereich.EingangsrechnungPosListeDataSource;
            control.Bestellungliste = bereich.EingangsrechnungBestellunglisteDataSource;
            new EingangsrechnungslisteController(control, bereich.EingangsrechnungListeDataSource, bereich.EingangsrechnungPosListeDataSource, bereich.EingangsrechnungBestellunglisteDataSource);
            // The invoice list is a private field of the control, read by reflection.
            var rechnungen = (DataListView)typeof(EingangsrechnungsListeControl).GetField("listViewEingangsrechnungen", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(control);
            // Rows arrive asynchronously; if none arrive within 30 seconds, callers fail on
            // Items[0].
            Warten(() => rechnungen.Items.Count > 0);
            return (control, rechnungen);
        }

        /// <summary>
        /// Checks the condition first and returns at once if it holds; otherwise pumps messages
        /// every 20 ms for up to 30 seconds and returns silently on timeout, leaving the caller's
        /// assertions to fail.
        /// </summary>
        private static void Warten(Func<bool> bedingung)
        {
            var ende = DateTime.Now.AddSeconds(30);
            while (!bedingung() && DateTime.Now < ende)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }
    }
}
