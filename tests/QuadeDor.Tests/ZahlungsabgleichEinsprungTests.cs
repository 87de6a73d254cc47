/*
 * Exercises the payment matching window that CQuadeDor.CYLATRO_Zahlungsabgleich opens under a main
 * window, by firing its actions and working the dialogs they open. Datenbank builds a
 * FakeConnection that first asks an optional per-test handler, then answers rights, the payment
 * module, transaction 4 with its payments, outgoing payment 5, log sessions and the session lock.
 * Oeffnen points prireTec.DB.Verbindung at it, refreshes the account repository, opens the window
 * and selects an area's first row. Dialogs are driven from Application.Idle handlers kept in idle,
 * notices are checked on the IMessageWindowService substitute that SetUp registers, and TearDown
 * undoes all of this.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Database;
using CYLATRO.Entities.dbo.Table;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Shared.Obfuscation;
using CYLATRO.Wawi.Contracts.Windows;
using melveFen.Classes.CppConnector;
using melveFen.Forms.Zahlungsabgleich.Umsatzdetails;
using melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The payment matching window as the main program asks for it (CYLATRO_Zahlungsabgleich hands back the window of the
    /// first commit's ZahlungsverwaltungController under the main window), worked through its actions on the record
    /// layer's faked connection.
    /// </summary>
    [TestFixture]
    public class ZahlungsabgleichEinsprungTests
    {
        /// <summary>
        /// Registered in SetUp as the message service. Tests check its notices and errors, and some
        /// make its HandleTask run the work it is given.
        /// </summary>
        private IMessageWindowService meldungen;
        /// <summary>
        /// Kept so TearDown can detach whichever handler a test attached. Removing a null handler
        /// does nothing.
        /// </summary>
        private EventHandler idle;
        /// <summary>
        /// Its handle is the main window the payment window is opened under, and TearDown disposes
        /// it.
        /// </summary>
        private Form hauptfenster;
        private melveFen.Tests.Verbindungsstand verbindungsstand;
        /// <summary>
        /// Handed to the account repository's Refresh in KontenLesen. SetUp gives it no accounts,
        /// and two tests give it account 3.
        /// </summary>
        private IDatabaseConnection datenbank;

        private sealed class Meldungen : ModuleBase
        {
            private readonly IMessageWindowService _meldungen;

            public Meldungen(IMessageWindowService meldungen) => _meldungen = meldungen;

            /// <summary>
            /// Registers the given instance as a singleton, so the window resolves this message
            /// service.
            /// </summary>
            public override void Configure(ITypeRegistrar typeRegistrar) => typeRegistrar.AddSingleton(_meldungen);
        }

        [SetUp]
        public void Start()
        {
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            meldungen = Substitute.For<IMessageWindowService>();
            DiContainer.Instance.LoadModules(new[] { new Meldungen(meldungen) });
            melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
            verbindungsstand = new melveFen.Tests.Verbindungsstand();
            // The account repository reads the modules and accounts through the data layer's connection.
            datenbank = Substitute.For<IDatabaseConnection>();
            // Session and batch are the same substitute, so whatever a test configures on
            // datenbank also answers statements run inside them.
            datenbank.BeginSession().Returns(datenbank);
            datenbank.BeginBatch().Returns(datenbank);
            // The lambda builds a new SelectQuery on every call, each bound to the same
            // substitute.
            datenbank.Select<ZahlungsabgleichKontoEntity>().Returns(_ => new SelectQuery<ZahlungsabgleichKontoEntity>(datenbank));
            // No accounts by default. Tests that need account 3 replace this answer before opening
            // the window.
            datenbank.Query<ZahlungsabgleichKontoEntity>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(new List<ZahlungsabgleichKontoEntity>());
        }

        [TearDown]
        public void Reset()
        {
            Application.Idle -= idle;
            // The main window's handle is dropped from CppConnector before its form is disposed.
            CppConnector.Instance.SetMainWindowHandle(0);
            hauptfenster?.Dispose();
            // The account repository holds no module again.
            prireTec.DB.Verbindung = () => new drariLin.Tests.FakeConnection((sql, parameters) => null);
            KontenLesen();
            verbindungsstand.Zuruecksetzen();
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
            // Startup runs again after the rights are cleared, and only then is the program's own
            // message service registered in place of the substitute.
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            // The program's own message windows again for the fixtures after this one (the core starts only once).
            DiContainer.Instance.LoadModules(new[] { new Meldungen(new CYLATRO.Wawi.Windows.MessageWindowService()) });
        }

        [Test]
        public void Zahlungsabgleich_ManualAssignmentOfTheSelectedTransaction_OpensItsDetails_AndSavingDeletesTheAssignmentRemoved_FocusKeepsTheWindow()
        {
            // Transaction 4 brought 50.00: 30.00 went to invoice 8, 20.00 to order 6.
            var fake = Datenbank(sitzungFrei: true, zugewiesen: 50m);
            // A one-element array rather than a bool, so null can mean the details window was
            // never seen.
            bool[] speichernAktiv = null;
            idle = (sender, e) =>
            {
                var details = Application.OpenForms.OfType<UmsatzdetailsForm>().FirstOrDefault(f => f.Visible);
                // Returns until the details window is visible, and after its first pass, since
                // Idle fires again and again.
                if (details == null || speichernAktiv != null)
                    return;
                speichernAktiv = new[] { details.SpeichernButton.Enabled };
                var liste = details.Controls.Find("lvZuordnungen", true).OfType<ListView>().Single();
                // The second row of the assignments is selected, deleted and saved. The DELETE
                // assertion shows it is payment 12.
                liste.Items[1].Selected = true;
                details.Controls.Find("btnLoeschen", true).OfType<Button>().Single().PerformClick();
                details.SpeichernButton.PerformClick();
            };
            Application.Idle += idle;

            // Fire returns only after the details window has closed, so the idle handler has done
            // its work by the assertions below.
            var fenster = Oeffnen(fake);
            ((talteNor.Actions.BaseAction)fenster.ActionManuellZuweisen).Fire();

            // Save was enabled: the session was free, so the details opened editable.
            Assert.That(speichernAktiv, Is.EqualTo(new[] { true }));
            // Exactly one delete of tZahlung, for payment 12, so payment 11 stays.
            Assert.That(fake.Sent("DELETE FROM tZahlung ").Select(p => p["@pk0"]), Is.EqualTo(new object[] { 12 }));
            // The session of the transaction was taken for its details and given back after them.
            // Read under the fake's lock: other threads of the window may still send statements.
            List<string> sitzung;
            lock (fake.Statements)
                sitzung = fake.Statements.Where(s => s.Key.Contains("tUniqueSession") && s.Value.Values.Contains("Umsatzdetails 4")).Select(s => s.Key.Trim().Split(' ')[0]).ToList();
            Assert.That(sitzung, Is.EqualTo(new[] { "MERGE", "DELETE" }));

            // The main program brings the area to the front again (the payment area reloads nothing for it): the same window, on the user's connection.
            Assert.That(new CQuadeDor().CYLATRO_ZahlungsabgleichFocus("127.0.0.1,1", "eazybusiness", "sa", "x", 4), Is.EqualTo(0));
            // The focus call hands back the same window and switches the logged-in user to 4, the
            // user passed in.
            Assert.That((CppConnector.Instance.Zahlungsabgleich.Handle, prireTec.DB.kAngemeldeterBenutzer), Is.EqualTo((fenster.Handle, 4)));
        }

        [Test]
        public void Zahlungsabgleich_ManualAssignment_SuggestsTheInvoiceThePurposeNames_AndTakingTheSuggestionBooksItsPayment()
        {
            // Transaction 4 of 50.00 ("Rechnung RE-9") has no payment yet; invoice RE-9 of order 6 has 50.00 open.
            var fake = Datenbank(sitzungFrei: true, zugewiesen: 0m, sql =>
                sql.StartsWith("SELECT * FROM tZahlung WHERE kZahlungsabgleichUmsatz") ? new DataTable()
                : sql.StartsWith("SELECT * FROM Zahlungsabgleich.vOffenerPostenRechnung") ? drariLin.Tests.FakeConnection.Row("kRechnung", 9, "kAuftrag", 6, "cRechnungsnr", "RE-9",
                    "cKundenNr", "K-1", "cRechnungsadresseName", "Muster", "cWaehrungIso", "EUR", "fWertOffen", 50.0, "fSkontoBetrag", 0.0, "fMahngebuehr", 0.0, "dErstellt", DateTime.Today)
                : sql == "SELECT TOP 0 * FROM tZahlung" ? Spalten("kZahlung", "cName", "dDatum", "fBetrag", "kBestellung", "kRechnung", "kBenutzer", "kZahlungsart", "kZahlungsabgleichUmsatz",
                    "cHinweis", "cExternalTransactionId", "nZahlungstyp", "nZuweisungstyp")
                : sql.StartsWith("INSERT INTO tZahlung") ? drariLin.Tests.FakeConnection.Row("kZahlung", 13)
                : null);
            // The account the payment is booked for is read on the data layer's connection; the open items' age on the old core's.
            var verbindungen = DbConnectionManager.ConnectionFactory;
            // Both factories are saved so finally can restore them for the tests that follow.
            var eigene = prireTec.DB.DatabaseConnectionFactory;
            DbConnectionManager.ConnectionFactory = _ => fake;
            var kern = Substitute.For<IDatabaseConnection>();
            // Only a scalar read whose parameter object mentions
            // AutomatischeZuweisungMaximalesAlter gets 30. Other scalar reads keep the
            // substitute's default answer.
            kern.ExecuteScalar<string>(Arg.Any<string>(), Arg.Is<object>(o => o.ToString().Contains("AutomatischeZuweisungMaximalesAlter"))).Returns("30");
            prireTec.DB.DatabaseConnectionFactory = _ => kern;
            // The record layer reads a table's columns once per process: tZahlung's are read from this test's connection.
            VergissSpalten("tZahlung");
            // Stays null until the suggestion window has been read. The details branch below uses
            // it to tell its first visit from its last.
            string[] vorschlaege = null;
            idle = (sender, e) =>
            {
                var suche = Application.OpenForms.OfType<UmsatzzuordnungForm>().FirstOrDefault(f => f.Visible);
                if (suche != null)
                {
                    var liste = suche.Controls.Find("lvVorschlaege", true).OfType<ListView>().Single();
                    // Reading Handle creates the list's handle before its items and selection are
                    // used, as Oeffnen does for its lists.
                    _ = liste.Handle;
                    vorschlaege = liste.Items.Cast<ListViewItem>().Select(item => item.Text).ToArray();
                    liste.Items[0].Selected = true;
                    // OK in the dialog footer takes the first suggestion.
                    suche.Controls.OfType<privaNix.cylatroDialogFooter>().Single().getButton(privaNix.cylatroFooterType.OK).PerformClick();
                    return;
                }

                var details = Application.OpenForms.OfType<UmsatzdetailsForm>().FirstOrDefault(f => f.Visible);
                if (details == null)
                    return;
                // On the first visit btnAssign opens the suggestion search. Once suggestions have
                // been read, the details are saved instead.
                if (vorschlaege == null)
                    details.Controls.Find("btnAssign", true).OfType<Button>().Single().PerformClick();
                else
                    details.SpeichernButton.PerformClick();
            };
            Application.Idle += idle;
            try
            {
                var fenster = Oeffnen(fake);
                ((talteNor.Actions.BaseAction)fenster.ActionManuellZuweisen).Fire();
            }
            finally
            {
                DbConnectionManager.ConnectionFactory = verbindungen;
                prireTec.DB.DatabaseConnectionFactory = eigene;
                // Forgotten again, so a later test reads tZahlung's columns from its own
                // connection, not from this test's column list.
                VergissSpalten("tZahlung");
            }

            Assert.That(vorschlaege, Is.EqualTo(new[] { "RE-9" }));
            // The suggestion reads its order's value, date, payment method and user.
            Assert.That(fake.Sent("SELECT tAuftrag.dErstellt").Single()["@kAuftrag"], Is.EqualTo(6));
            // The payment books invoice 9 for order 6 and transaction 4.
            Assert.That(new[] { fake.Inserted("tZahlung", "kRechnung"), fake.Inserted("tZahlung", "kBestellung"), fake.Inserted("tZahlung", "kZahlungsabgleichUmsatz") }, Is.EqualTo(new object[] { 9, 6, 4 }));
            // Converted with the invariant culture, so the inserted amount compares as 50 whatever
            // the thread's culture.
            Assert.That(Convert.ToDecimal(fake.Inserted("tZahlung", "fBetrag"), System.Globalization.CultureInfo.InvariantCulture), Is.EqualTo(50m));
            Assert.That(Convert.ToInt32(fake.Inserted("tZahlung", "nZuweisungstyp")), Is.EqualTo((int)prireTec.classes.solsaTec.cylatroZahlung.Zuweisungstyp.Manuell));
        }

        [Test]
        public void Zahlungsabgleich_AutomaticAssignmentOfTheSelectedTransaction_BooksItOnTheInvoiceItsPurposeNames()
        {
            // Transaction 4 of 50.00 ("Rechnung RE-9") is open; of the open invoices, RE-9 of order 6 has 50.00 open.
            var fake = Datenbank(sitzungFrei: true, zugewiesen: 0m, sql =>
                sql.StartsWith("SELECT * FROM Zahlungsabgleich.vOffenerUmsatz") ? drariLin.Tests.FakeConnection.Row("kZahlungsabgleichUmsatz", 4, "kZahlungsabgleichKonto", 3,
                    "dBuchungsdatum", new DateTime(2026, 12, 1), "cName", "Eva Muster", "fBetrag", 50m, "fBetragOffen", 50m, "cWaehrungISO", "EUR", "cTransaktionID", "TX-4",
                    "cVerwendungszweck", "Rechnung RE-9", "nBuchungstyp", 0, "nStatus", 0, "nSichtbar", 1)
                : sql.StartsWith("SELECT * FROM tLaufendeNummern") ? drariLin.Tests.FakeConnection.Row("kLaufendeNummer", 1, "cName", "Rechnung", "cPrefix", "RE-", "nNummer", 9L, "cSuffix", "", "kFirma", 0)
                : sql.StartsWith("SELECT * FROM Zahlungsabgleich.vOffenerPostenRechnung WHERE dErstellt >=") ? OffeneRechnungen()
                : sql == "SELECT TOP 0 * FROM tZahlung" ? Spalten("kZahlung", "cName", "dDatum", "fBetrag", "kBestellung", "kRechnung", "kBenutzer", "kZahlungsart", "kZahlungsabgleichUmsatz",
                    "cHinweis", "cExternalTransactionId", "nZahlungstyp", "nZuweisungstyp")
                : sql.StartsWith("INSERT INTO tZahlung") ? drariLin.Tests.FakeConnection.Row("kZahlung", 13)
                : null, BenutzerRecht.AccZahlungsabgleichUebersicht);
            // The account the payment is booked for is read on the data layer's connection; the open items' age on the old core's.
            var verbindungen = DbConnectionManager.ConnectionFactory;
            var eigene = prireTec.DB.DatabaseConnectionFactory;
            DbConnectionManager.ConnectionFactory = _ => fake;
            var kern = Substitute.For<IDatabaseConnection>();
            kern.ExecuteScalar<string>(Arg.Any<string>(), Arg.Is<object>(o => o.ToString().Contains("AutomatischeZuweisungMaximalesAlter"))).Returns("30");
            prireTec.DB.DatabaseConnectionFactory = _ => kern;
            VergissSpalten("tZahlung");
            // The waiting window runs the matching.
            meldungen.HandleTask(Arg.Any<Action>(), Arg.Any<string>(), Arg.Any<string>(), Arg.Any<bool>(), Arg.Any<CYLATRO.Shared.IProgress>(), Arg.Any<bool>()).Returns(call =>
            {
                ((Action)call[0])();
                return true;
            });
            try
            {
                var fenster = Oeffnen(fake);
                ((talteNor.Actions.BaseAction)fenster.ActionAutomatischeZuweisung).Fire();
            }
            finally
            {
                DbConnectionManager.ConnectionFactory = verbindungen;
                prireTec.DB.DatabaseConnectionFactory = eigene;
                VergissSpalten("tZahlung");
            }

            // The open transactions were read once, for account 3.
            Assert.That(fake.Sent("SELECT * FROM Zahlungsabgleich.vOffenerUmsatz").Select(p => p["@kZahlungsabgleichKonto"]), Is.EqualTo(new object[] { 3 }));
            // One insert only. RE-10 has the same 50.00 open, so only the purpose can decide that
            // RE-9 is booked.
            Assert.That(fake.Sent("INSERT INTO tZahlung"), Has.Count.EqualTo(1));
            Assert.That(new[] { fake.Inserted("tZahlung", "kRechnung"), fake.Inserted("tZahlung", "kBestellung"), fake.Inserted("tZahlung", "kZahlungsabgleichUmsatz") }, Is.EqualTo(new object[] { 9, 6, 4 }));
            // Marked as an automatic assignment, where the manual test expects Manuell.
            Assert.That(Convert.ToInt32(fake.Inserted("tZahlung", "nZuweisungstyp")), Is.EqualTo((int)prireTec.classes.solsaTec.cylatroZahlung.Zuweisungstyp.AutomatischeZuweisung));
        }

        /// <summary>RE-9 of order 6 and RE-10 of another customer, 50.00 open each.</summary>
        private static DataTable OffeneRechnungen()
        {
            // Row creates the columns and the first row. Rows.Add fills the second row by column
            // position, so its values follow the same order.
            var rechnungen = drariLin.Tests.FakeConnection.Row("kRechnung", 9, "kAuftrag", 6, "cRechnungsnr", "RE-9", "cKundenNr", "K-1", "cRechnungsadresseName", "Muster",
                "cWaehrungIso", "EUR", "fWertOffen", 50.0, "fSkontoBetrag", 0.0, "fMahngebuehr", 0.0, "dErstellt", DateTime.Today);
            rechnungen.Rows.Add(10, 7, "RE-10", "K-2", "Maier", "EUR", 50.0, 0.0, 0.0, DateTime.Today);
            return rechnungen;
        }

        private static void VergissSpalten(string tabelle)
        {
            // Reaches the private static column cache of prireTec.cylatroObject by reflection and
            // removes one table's entry under a lock on the cache object.
            var spalten = (System.Collections.IDictionary)typeof(prireTec.cylatroObject).GetField("dSpaltenJeTabelle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            lock (spalten)
                spalten.Remove(tabelle);
        }

        private static DataTable Spalten(params string[] spalten)
        {
            // Columns added by name alone are string columns, and the table has no rows, only the
            // column names.
            var tabelle = new DataTable();
            foreach (var spalte in spalten)
                tabelle.Columns.Add(spalte);
            return tabelle;
        }

        [Test]
        public void Zahlungsabgleich_ATransactionAnotherUserEdits_OpensReadOnlyAfterANotice_TheLogBookNeedsItsRight_AndARefundAModuleThatPaysOut()
        {
            // 20.00 of the transaction are not assigned; its PayPal module has no account that pays out.
            var fake = Datenbank(sitzungFrei: false, zugewiesen: 30m, BenutzerRecht.AccZahlungsabgleichEingang);
            bool[] speichernAktiv = null;
            idle = (sender, e) =>
            {
                var details = Application.OpenForms.OfType<UmsatzdetailsForm>().FirstOrDefault(f => f.Visible);
                if (details == null || speichernAktiv != null)
                    return;
                speichernAktiv = new[] { details.SpeichernButton.Enabled };
                // Closes the details without saving once the state of Save is noted.
                details.Close();
            };
            Application.Idle += idle;

            // The three actions fire in turn on the selected transaction: details, log book, and
            // refund of the rest.
            var fenster = Oeffnen(fake);
            ((talteNor.Actions.BaseAction)fenster.ActionManuellZuweisen).Fire();
            ((talteNor.Actions.BaseAction)fenster.ActionLogbuchEinsehen).Fire();
            ((talteNor.Actions.BaseAction)fenster.ActionRueckbuchungRestbetrag).Fire();

            Assert.That(speichernAktiv, Is.EqualTo(new[] { false }));
            meldungen.Received(1).ShowMessage(melveFen.Forms.Zahlungsabgleich.Resources.ZahlungResources.ZahlungsverwaltungController_ActionManuellZuweisenOnRun_Der_Umsatz_wird_bereits_von_einem_anderen_Benutzer_bearbeitet__Er_wird_schreibgeschützt_geöffnet_);
            // The log book needs RecZahlungsabgleichLog, which this user lacks.
            meldungen.Received(1).ShowMissingAccessAuthorization(BenutzerRecht.RecZahlungsabgleichLog);
            meldungen.Received(1).ShowMessage("Modul kann keinen Zahlungsausgang", "Interner Fehler", CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.OK, CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Error);
            // Nothing was deleted, neither by the read-only details nor by the refused refund.
            Assert.That(fake.Sent("DELETE FROM tZahlung "), Is.Empty);
        }

        [Test]
        public void Zahlungsabgleich_TheLogBook_OpensTheLogViewerWithTheRuns()
        {
            // With RecZahlungsabgleichLog granted, the log book opens. The log session read
            // answers with session 11, started an hour ago.
            var fake = Datenbank(sitzungFrei: true, zugewiesen: 50m, BenutzerRecht.RecZahlungsabgleichLog);
            string[] laeufe = null;
            idle = (sender, e) =>
            {
                // Found by full type name, and closed once its runs are read.
                var viewer = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().FullName == "melveFen.Forms.Zahlungsabgleich.LogViewer.Controls.LogViewerForm");
                if (viewer == null || laeufe != null)
                    return;
                var baum = viewer.Controls.Find("tvMain", true).OfType<TreeView>().Single();
                laeufe = baum.Nodes["tnZahlungsabgleich"].Nodes.Cast<TreeNode>().Select(n => n.ImageKey).ToArray();
                viewer.Close();
            };
            Application.Idle += idle;

            var fenster = Oeffnen(fake);
            ((talteNor.Actions.BaseAction)fenster.ActionLogbuchEinsehen).Fire();

            // The matching run with a warning.
            Assert.That(laeufe, Is.EqualTo(new[] { "task-attention" }));
            // No right was reported missing, since RecZahlungsabgleichLog was granted.
            meldungen.DidNotReceiveWithAnyArgs().ShowMissingAccessAuthorization(default);
        }

        [Test]
        public void Zahlungsabgleich_DeletingAnOutgoingPaymentNotSent_DeletesItsPaymentAndItsRecord()
        {
            // With Ausgaenge_Ansehen the outgoing area is listed. Its one row is outgoing payment
            // 5, whose payment is 9.
            var fake = Datenbank(sitzungFrei: true, zugewiesen: 50m, BenutzerRecht.Ausgaenge_Ansehen, BenutzerRecht.AccZahlungsabgleichEingang);

            var fenster = Oeffnen(fake, "auszahlungen/nichtGesendet", "lvAusgangszahlungen");
            ((talteNor.Actions.BaseAction)fenster.ActionZahlungsausgangDelete).Fire();

            // The payment 9 behind the outgoing payment is deleted once, and so is its record 5.
            Assert.That(fake.Sent("DELETE FROM tZahlung WHERE kZahlung IN").Select(p => p["@k0"]), Is.EqualTo(new object[] { 9 }));
            Assert.That(fake.Sent("DELETE FROM dbo.tZahlungsabgleichAusgang").Select(p => p["@k0"]), Is.EqualTo(new object[] { 5 }));
        }

        [Test]
        public void Zahlungsabgleich_HidingTheSelectedTransaction_WritesOnlyItsVisibility_AndShowingOneAlreadyVisibleWritesNothing()
        {
            var fake = Datenbank(sitzungFrei: true, zugewiesen: 50m, BenutzerRecht.AccZahlungsabgleichUebersicht);
            // The window writes on the old core's connection (DB.ConnectionFactory()), which the data layer opens through its factory.
            var verbindungen = DbConnectionManager.ConnectionFactory;
            // The old core's connection opened through this factory is the same fake, so its
            // UPDATE lands among the recorded statements.
            DbConnectionManager.ConnectionFactory = _ => fake;
            try
            {
                var fenster = Oeffnen(fake);
                ((talteNor.Actions.BaseAction)fenster.ActionBuchungSichtbarSetzen).Fire();
                // The transaction is already visible (nSichtbar 1), so showing it sends no UPDATE
                // at all.
                Assert.That(fake.Sent("UPDATE"), Is.Empty);

                ((talteNor.Actions.BaseAction)fenster.ActionBuchungUnsichtbarSetzen).Fire();
            }
            finally
            {
                DbConnectionManager.ConnectionFactory = verbindungen;
            }

            // Read under the fake's lock: the list is read again on another thread.
            KeyValuePair<string, IDictionary<string, object>> update;
            lock (fake.Statements)
                update = fake.Statements.Single(s => s.Key.StartsWith("UPDATE"));
            Assert.That(update.Key, Does.Contain("tZahlungsabgleichUmsatz] SET [nSichtbar] = @nSichtbar WHERE"));
            // Key 4 and nSichtbar false, the one column written besides the key.
            Assert.That(new[] { update.Value["kZahlungsabgleichUmsatz"], update.Value["nSichtbar"] }, Is.EqualTo(new object[] { 4, false }));
            meldungen.DidNotReceiveWithAnyArgs().ShowError(default(Exception));
        }

        [Test]
        public void Zahlungsabgleich_EditingAnOutgoingPaymentNotSent_OpensItsAccountsDialog_AndWritesTheAmountChangedBack()
        {
            // Outgoing payment 5 of 25.00 from PayPal account 3 is not sent yet.
            datenbank.Query<ZahlungsabgleichKontoEntity>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(new List<ZahlungsabgleichKontoEntity>
            {
                new() { Id = 3, ZahlungsabgleichModulId = 3, KontoIdentifikation = "api1.shop.example.com", Name = "PayPal", Sichtbar = true },
            });
            // It refunds 25.00 of a payment of 50.00 that PayPal received.
            var fake = Datenbank(sitzungFrei: true, zugewiesen: 50m, sql => sql.Contains("FROM [Zahlungsabgleich].[lvZahlungsausganguebersicht]")
                ? drariLin.Tests.FakeConnection.Row("kZahlungsabgleichAusgang", 5, "kZahlungsabgleichKonto", 3, "kZahlungAusgang", 9, "fBetrag", 25m, "fReferenzBetrag", 50m,
                    "cReferenzTransaktionID", "8MC585209K746392H", "cWaehrungISO", "EUR", "cName", "Holz AG", "kAnlagebenutzer", 2, "dAnlagedatum", new DateTime(2026, 12, 1))
                : null, BenutzerRecht.Ausgaenge_Ansehen, BenutzerRecht.AccZahlungsabgleichEingang);
            // The data layer's connections are the fake while the window is open, so the refund
            // dialog's write is recorded.
            var verbindungen = DbConnectionManager.ConnectionFactory;
            DbConnectionManager.ConnectionFactory = _ => fake;
            string empfaenger = null;
            idle = (sender, e) =>
            {
                // The refund dialog is found by type name and worked once: the sender field is
                // read, the amount set to 20, and the accept button clicked.
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "PayPalEditRefundForm");
                if (dialog == null || empfaenger != null)
                    return;
                empfaenger = dialog.Controls.Find("tbSender", true)[0].Text;
                dialog.Controls.Find("tbAmountRefund", true)[0].Text = "20";
                ((Button)dialog.AcceptButton).PerformClick();
            };
            Application.Idle += idle;
            try
            {
                var fenster = Oeffnen(fake, "auszahlungen/nichtGesendet", "lvAusgangszahlungen");
                ((talteNor.Actions.BaseAction)fenster.ActionZahlungsausgangEdit).Fire();
            }
            finally
            {
                DbConnectionManager.ConnectionFactory = verbindungen;
            }

            // The sender field starts with the outgoing payment's name.
            Assert.That(empfaenger, Does.StartWith("Holz AG"));
            var update = fake.Sent("UPDATE [dbo].[tZahlungsabgleichAusgang]").Single();
            // Outgoing payment 5 is written back with 20 as a decimal, down from 25.
            Assert.That(new[] { update["Id"], update["Betrag"] }, Is.EqualTo(new object[] { 5, 20m }));
        }

        [Test]
        public void Zahlungsabgleich_StartingTheFetchOfTheAccounts_AsksForTheBankingLicenceFirst_WhichIsRefused_SoNoAccountIsFetched()
        {
            // The PayPal module has one account.
            datenbank.Query<ZahlungsabgleichKontoEntity>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(new List<ZahlungsabgleichKontoEntity>
            {
                new() { Id = 3, ZahlungsabgleichModulId = 3, KontoIdentifikation = "api1.shop.example.com", Name = "PayPal", Sichtbar = true },
            });
            var fake = Datenbank(sitzungFrei: true, zugewiesen: 50m, BenutzerRecht.AccZahlungsabgleich);
            var fenster = Oeffnen(fake);

            // "Abgleich starten" below the accounts' tree fetches all accounts (the window is not shown, so its handler is run).
            typeof(ZahlungsverwaltungForm).GetMethod("sbAbgleichStarten_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(fenster, new object[] { null, EventArgs.Empty });

            // The licence server's stand-in refuses the banking licence: the run ends with that error, before the progress
            // dialog in which the accounts would be fetched.
            var fehler = meldungen.ReceivedCalls().Where(call => call.GetMethodInfo().Name == nameof(IMessageWindowService.ShowMultipleErrors))
                .SelectMany(call => ((AggregateException)call.GetArguments()[0]).InnerExceptions).Select(e => e.Message);
            // Collects the messages of every ShowMultipleErrors call. The only one is the licence
            // refusal.
            Assert.That(fehler, Is.EqualTo(new[] { "Für diese Funktion liegt keine gültige Lizenz vor." }));
            // HandleTask never ran, so no progress dialog was shown and no account was fetched.
            Assert.That(meldungen.ReceivedCalls().Select(call => call.GetMethodInfo().Name), Has.None.EqualTo(nameof(IMessageWindowService.HandleTask)));
        }

        [Test]
        public void Zahlungsabgleich_SendingAnOutgoingPayment_ReadsItUnbookedWithItsAccount_ThenTheRefusedBankingLicenceStopsIt_AndTheLogSaysSo()
        {
            // Outgoing payment 5 of 25.00 from PayPal account 3 is not sent yet.
            var fake = Datenbank(sitzungFrei: true, zugewiesen: 50m, BenutzerRecht.Ausgaenge_Ansehen, BenutzerRecht.AccZahlungsabgleichEingang,
                BenutzerRecht.AccZahlungsabgleichAusgang, BenutzerRecht.ZahlungsVersenden);
            // The data layer's connections (the send's, its log's, the account repository's) are the faked one; on the old
            // core's own one (prireTec.DB.DatabaseConnection) the database-wide lock of the payment matching is free.
            var verbindungen = DbConnectionManager.ConnectionFactory;
            var eigene = prireTec.DB.DatabaseConnectionFactory;
            DbConnectionManager.ConnectionFactory = _ => fake;
            var kern = Substitute.For<IDatabaseConnection>();
            // The lock's MERGE gives 1. Below it is checked to have been asked exactly once.
            kern.ExecuteScalar<int>(Arg.Is<string>(sql => sql.Contains("MERGE dbo.tUniqueSession")), Arg.Any<object>(), Arg.Any<int?>()).Returns(1);
            prireTec.DB.DatabaseConnectionFactory = _ => kern;
            // The progress dialog runs the send while it is shown.
            meldungen.HandleTask(Arg.Any<Task>(), Arg.Any<string>(), Arg.Any<string>(), Arg.Any<bool>(), Arg.Any<CancellationTokenSource>(),
                Arg.Any<CYLATRO.Shared.IProgress>(), Arg.Any<bool>()).Returns(call =>
            {
                ((Task)call[0]).RunSynchronously();
                // RunSynchronously throws for a task already started, so this works only while
                // HandleTask receives the send unstarted. True reports the dialog as finished.
                return true;
            });
            try
            {
                var fenster = Oeffnen(fake, "auszahlungen/nichtGesendet", "lvAusgangszahlungen");
                ((talteNor.Actions.BaseAction)fenster.ActionZahlungsausgangSenden).Fire();
            }
            finally
            {
                DbConnectionManager.ConnectionFactory = verbindungen;
                prireTec.DB.DatabaseConnectionFactory = eigene;
            }

            const string lizenz = "Für diese Funktion liegt keine gültige Lizenz vor.";
            // The lock's MERGE on the old core's connection was asked exactly once, before
            // anything was read to send.
            kern.Received(1).ExecuteScalar<int>(Arg.Is<string>(sql => sql.Contains("MERGE dbo.tUniqueSession")), Arg.Any<object>(), Arg.Any<int?>());
            Assert.That(fake.Sent("SELECT [kZahlungsabgleichAusgang]").Select(p => p.Values.Single()), Is.EqualTo(new object[] { 5 }), "the selected payment, if not booked");
            List<IDictionary<string, object>> eintraege = fake.Sent("INSERT INTO [dbo].[tZahlungsausgangLogeintrag]");
            Assert.That(eintraege.Select(e => e["Meldung"]), Does.Contain("[ZahlungsausgangSendenService] Senden für Konto PayPal (PayPal)")
                .And.Contain("[ZahlungsausgangSendenService] Lizenzprüfung"));
            // The last entry is the licence refusal, so nothing was logged after it.
            Assert.That(eintraege.Last()["Meldung"], Is.EqualTo("[ZahlungsausgangSendenService] " + lizenz));
            // All entries share log session 21, the key the fake returns for the session's insert.
            Assert.That(eintraege.Select(e => e["ZahlungsabgleichLogsitzungId"]).Distinct(), Is.EqualTo(new object[] { 21 }));
            // The send's log session ends as failed (129) with the licence's message; nothing was sent or booked.
            kern.Received(1).Update(Arg.Is<IEnumerable<prireTec.classes.solsaTec.cylatroZahlungsabgleichlogsitzung>>(sitzungen =>
                sitzungen.Single().kZahlungsabgleichLogsitzung == 21 && sitzungen.Single().nTyp == 1 && sitzungen.Single().nStatus == 129
                && sitzungen.Single().cStatusMeldung.Contains(lizenz)));
            // No write to the outgoing payment: the send stopped before booking.
            Assert.That(fake.Sent("UPDATE [dbo].[tZahlungsabgleichAusgang]"), Is.Empty);
            meldungen.Received(1).ShowMultipleErrors(Arg.Is<AggregateException>(e => e.InnerExceptions.Single().Message == lizenz), Arg.Any<string>());
        }

        [Test]
        public void Zahlungsabgleich_SendingWhileAnotherClientHoldsThePaymentMatching_ReadsNoPaymentToSend_AndSaysWhy()
        {
            var fake = Datenbank(sitzungFrei: true, zugewiesen: 50m, BenutzerRecht.Ausgaenge_Ansehen, BenutzerRecht.AccZahlungsabgleichEingang,
                BenutzerRecht.AccZahlungsabgleichAusgang, BenutzerRecht.ZahlungsVersenden);
            var verbindungen = DbConnectionManager.ConnectionFactory;
            var eigene = prireTec.DB.DatabaseConnectionFactory;
            DbConnectionManager.ConnectionFactory = _ => fake;
            // On the old core's own connection the database-wide lock of the payment matching is held: its MERGE gives no key.
            prireTec.DB.DatabaseConnectionFactory = _ => Substitute.For<IDatabaseConnection>();
            meldungen.HandleTask(Arg.Any<Task>(), Arg.Any<string>(), Arg.Any<string>(), Arg.Any<bool>(), Arg.Any<CancellationTokenSource>(),
                Arg.Any<CYLATRO.Shared.IProgress>(), Arg.Any<bool>()).Returns(call =>
            {
                ((Task)call[0]).RunSynchronously();
                return true;
            });
            try
            {
                var fenster = Oeffnen(fake, "auszahlungen/nichtGesendet", "lvAusgangszahlungen");
                ((talteNor.Actions.BaseAction)fenster.ActionZahlungsausgangSenden).Fire();
            }
            finally
            {
                DbConnectionManager.ConnectionFactory = verbindungen;
                prireTec.DB.DatabaseConnectionFactory = eigene;
            }

            // Nothing was read to send, since the lock was not taken.
            Assert.That(fake.Sent("SELECT [kZahlungsabgleichAusgang]"), Is.Empty);
            meldungen.Received(1).ShowMultipleErrors(Arg.Is<AggregateException>(e => e.InnerExceptions.Single().Message.StartsWith("Vermutlich läuft auf einem anderen CYLATRO-Wawi-Client")), Arg.Any<string>());
        }

        /// <summary>
        /// The user may read the transactions (no log book); transaction 4 of 50.00 is listed with its two payments; the
        /// transaction's session is free or held by another user.
        /// </summary>
        private static drariLin.Tests.FakeConnection Datenbank(bool sitzungFrei, decimal zugewiesen, params BenutzerRecht[] weitereRechte) =>
            Datenbank(sitzungFrei, zugewiesen, sql => null, weitereRechte);

        /// <param name="zuerst">Answers a statement before the others do (none where it gives null).</param>
        private static drariLin.Tests.FakeConnection Datenbank(bool sitzungFrei, decimal zugewiesen, Func<string, DataTable> zuerst, params BenutzerRecht[] weitereRechte)
        {
            // Each statement goes to zuerst first. A non-null table, even an empty one, wins over
            // every branch below.
            return new drariLin.Tests.FakeConnection((sql, parameters) =>
            {
                var antwort = zuerst(sql);
                if (antwort != null)
                    return antwort;
                if (sql.StartsWith("SELECT kRecht FROM dbo.tRechte"))
                {
                    // Every user gets Zahlungsverwaltung_Lesen and
                    // Zahlungsabgleich_Umsatzmanager_Ansehen. The rights a test passes are added
                    // as further rows.
                    var rechte = drariLin.Tests.FakeConnection.Row("kRecht", (int)BenutzerRecht.Zahlungsverwaltung_Lesen);
                    rechte.Rows.Add((int)BenutzerRecht.Zahlungsabgleich_Umsatzmanager_Ansehen);
                    foreach (var recht in weitereRechte)
                        rechte.Rows.Add((int)recht);
                    return rechte;
                }

                // Any statement naming the module table gets module 3 and its settings. This check
                // comes before the narrower branches below.
                if (sql.Contains("tZahlungsabgleichModul"))
                {
                    return drariLin.Tests.FakeConnection.Row("kZahlungsabgleichModul", 3, "cModulID", "9634B03C-46FD-470D-BF85-5F640BB26F52",
                        "cEinstellungen", DefaultObfuscator.Instance.Obfuscate("{\"Username\":\"api1.shop.example.com\",\"Signature\":\"AFcW\"}"));
                }

                // Every COUNT read that reaches here counts 1.
                if (sql.StartsWith("SELECT COUNT(*)"))
                    return drariLin.Tests.FakeConnection.Row("n", 1);
                // Transaction 4 of 50.00 on account 3 carries zugewiesen as fSumme. 50 means fully
                // assigned, and 30 leaves 20.00 open.
                if (sql.StartsWith("SELECT tZahlungsabgleichUmsatz.kZahlungsabgleichUmsatz"))
                    return drariLin.Tests.FakeConnection.Row("kZahlungsabgleichUmsatz", 4, "kZahlungsabgleichKonto", 3, "cName", "Eva Muster", "fBetrag", 50m,
                        "cWaehrungISO", "EUR", "dBuchungsdatum", new DateTime(2026, 12, 1), "nSichtbar", 1, "nStatus", 0, "nBuchungstyp", 0, "cKontoName", "PayPal", "fSumme", zugewiesen,
                        "cVerwendungszweck", "Rechnung RE-9");
                // The outgoing payment not booked, its PayPal account, and the key of the send's log session (the data layer's reads).
                if (sql.Contains("FROM [Zahlungsabgleich].[lvZahlungsausganguebersicht]"))
                    return drariLin.Tests.FakeConnection.Row("kZahlungsabgleichAusgang", 5, "kZahlungsabgleichKonto", 3, "kZahlungAusgang", 9, "fBetrag", 25m,
                        "cWaehrungISO", "EUR", "cName", "Holz AG", "kAnlagebenutzer", 2, "dAnlagedatum", new DateTime(2026, 12, 1));
                if (sql.Contains("FROM [dbo].[tZahlungsabgleichKonto]"))
                    return drariLin.Tests.FakeConnection.Row("kZahlungsabgleichKonto", 3, "kZahlungsabgleichModul", 3, "cKontoIdentifikation", "api1.shop.example.com",
                        "cName", "PayPal", "nSichtbar", true);
                // The send's log session insert returns 21, and its entries' inserts return 22.
                if (sql.StartsWith("INSERT INTO [dbo].[tZahlungsabgleichLogsitzung]"))
                    return drariLin.Tests.FakeConnection.Row("kZahlungsabgleichLogsitzung", 21);
                if (sql.StartsWith("INSERT INTO [dbo].[tZahlungsausgangLogeintrag]"))
                    return drariLin.Tests.FakeConnection.Row("kZahlungsausgangLogeintrag", 22);
                if (sql.StartsWith("SELECT tZahlungsabgleichAusgang.kZahlungsabgleichAusgang"))
                    return drariLin.Tests.FakeConnection.Row("kZahlungsabgleichAusgang", 5, "kZahlungsabgleichKonto", 3, "kZahlungAusgang", 9, "fBetrag", 25m,
                        "cWaehrungISO", "EUR", "cName", "Holz AG", "kAnlagebenutzer", 2, "dAnlagedatum", new DateTime(2026, 12, 1), "cKontoName", "PayPal");
                // With sitzungFrei the MERGE gets a row with kSession 1, so the lock is taken.
                // Otherwise it gets null, and another user holds it.
                if (sql.Contains("MERGE dbo.tUniqueSession"))
                    return sitzungFrei ? drariLin.Tests.FakeConnection.Row("kSession", 1) : null;
                if (sql.StartsWith("SELECT * FROM tZahlung WHERE kZahlungsabgleichUmsatz"))
                {
                    // Payment 11 of 30.00 is on invoice 8 and order 6, and payment 12 of 20.00 is
                    // on order 6 without an invoice, both of transaction 4. Rows.Add fills by
                    // column position.
                    var zahlungen = drariLin.Tests.FakeConnection.Row("kZahlung", 11, "fBetrag", 30m, "kRechnung", 8, "kBestellung", 6, "kZahlungsabgleichUmsatz", 4, "nZuweisungstyp", 1);
                    zahlungen.Rows.Add(12, 20m, DBNull.Value, 6, 4, 2);
                    return zahlungen;
                }

                // Any read from the log session table gets session 11, started an hour ago and
                // ended ten minutes later. The bracketed INSERT is answered earlier and never
                // reaches this branch.
                if (sql.Contains("FROM dbo.tZahlungsabgleichLogsitzung"))
                    return drariLin.Tests.FakeConnection.Row("kZahlungsabgleichLogsitzung", 11, "nTyp", 0, "kBenutzer", 2, "nStatus", 64, "cBenutzername", "Anna",
                        "dStart", DateTime.UtcNow.AddHours(-1), "dEnde", DateTime.UtcNow.AddMinutes(-50));

                // Invoice 8 leads to order 6, whose kBestellung is 6. Any other statement gets
                // null.
                return sql.StartsWith("SELECT * FROM tRechnung ") ? drariLin.Tests.FakeConnection.Row("kRechnung", 8, "tBestellung_kBestellung", 6)
                    : sql.StartsWith("SELECT * FROM Verkauf.tAuftrag ") ? drariLin.Tests.FakeConnection.Row("kAuftrag", 6, "kBestellung", 6)
                    : null;
            });
        }

        /// <summary>The payment modules and accounts read again into the account repository (internal to melveFen).</summary>
        private void KontenLesen()
        {
            // The repository type is looked up by name in CppConnector's assembly, and its
            // Instance is refreshed with datenbank by reflection.
            var konten = typeof(CppConnector).Assembly.GetType("melveFen.Forms.Zahlungsabgleich.KontoRepository");
            var instanz = konten.GetProperty("Instance").GetValue(null);
            konten.GetMethod("Refresh").Invoke(instanz, new object[] { datenbank });
        }

        /// <summary>The window that CYLATRO_Zahlungsabgleich hands back under the main window, the list of its area loaded and its one row selected.</summary>
        private ZahlungsverwaltungForm Oeffnen(drariLin.Tests.FakeConnection fake, string bereich = "kontobewegungen", string listenname = "lvPayments")
        {
            // Set before the repository is refreshed and the window opened, so both read from the
            // fake.
            prireTec.DB.Verbindung = () => fake;
            // The account repository holds one PayPal module without accounts (so it does not ask SQL Server again).
            KontenLesen();
            hauptfenster = new Form();
            // The main form's handle, as an int, is what the window is opened under.
            CppConnector.Instance.SetMainWindowHandle(hauptfenster.Handle.ToInt32());

            IntPtr hWnd = IntPtr.Zero;
            // The window comes back only through hWnd.
            Assert.That(new CQuadeDor().CYLATRO_Zahlungsabgleich("127.0.0.1,1", "eazybusiness", "sa", "x", 2, ref hWnd), Is.EqualTo(0));
            // Control.FromHandle turns the handle into the form, and the cast fails if it is some
            // other window type.
            var fenster = (ZahlungsverwaltungForm)Control.FromHandle(hWnd);
            Assert.That(fenster.Handle, Is.EqualTo(CppConnector.Instance.Zahlungsabgleich.Handle));

            // Not shown (its OnShown scales the splitters with Control.LogicalToDeviceUnits, which mono's WinForms lacks):
            // the tree's handle is made so that choosing a node selects it.
            var baum = fenster.Controls.Find("tvBereiche", true).OfType<TreeView>().Single();
            _ = baum.Handle;
            // The area path is split on '/'. 'auszahlungen/nichtGesendet' starts at root node
            // auszahlungen and steps to its child nichtGesendet. 'kontobewegungen' has no slash,
            // so Skip(1) leaves nothing and the root node itself is selected.
            baum.SelectedNode = bereich.Split('/').Skip(1).Aggregate(baum.Nodes[bereich.Split('/')[0]], (knoten, name) => knoten.Nodes[name]);
            var liste = fenster.Controls.Find(listenname, true).OfType<ListView>().Single();
            var ende = DateTime.Now.AddSeconds(15);
            // Messages are pumped every 20 ms for up to 15 s until the list has rows. If it is
            // still empty then, selecting Items[0] below throws.
            while (liste.Items.Count == 0 && DateTime.Now < ende)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }

            // Like the tree's, the list's handle is made before its first row is selected.
            _ = liste.Handle;
            liste.Items[0].Selected = true;
            return fenster;
        }
    }
}
