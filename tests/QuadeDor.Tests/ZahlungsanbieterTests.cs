/*
 * Runs CQuadeDor.CYLATRO_ZahlungsabgleichZahlungsanbieter end to end with its real WinForms
 * windows. Each test starts the core and loads a module into DiContainer that swaps the message
 * window service for an NSubstitute mock. It then points the record layer
 * (prireTec.DB.Verbindung), and for the admin tests also DbConnectionManager, at a FakeConnection
 * that answers by matching SQL text. The call blocks in the form's modal loop, so the test's work
 * runs in an Application.Idle handler that finds the visible form by type name, reads or clicks
 * its controls and closes it. Reset unhooks that handler and restores the connections and the real
 * message windows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Database;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Shared.Obfuscation;
using CYLATRO.Wawi.Contracts.Windows;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The payment providers' settings as the main program opens them (CYLATRO_ZahlungsabgleichZahlungsanbieter), on the record
    /// layer's faked connection.
    /// </summary>
    [TestFixture]
    public class ZahlungsanbieterTests
    {
        /// <summary>
        /// Kept in a field so Reset can unhook the handler the test added; a handler left on
        /// Application.Idle would keep firing in later tests.
        /// </summary>
        private EventHandler _idle;

        /// <summary>
        /// Module that registers one given IMessageWindowService as a singleton, so loading it into
        /// DiContainer.Instance sends the program's message calls to that instance: a mock in the
        /// tests, the real service in Reset.
        /// </summary>
        private sealed class Meldungen : ModuleBase
        {
            private readonly IMessageWindowService _meldungen;

            public Meldungen(IMessageWindowService meldungen) => _meldungen = meldungen;

            public override void Configure(ITypeRegistrar typeRegistrar) => typeRegistrar.AddSingleton(_meldungen);
        }

        [TearDown]
        public void Reset()
        {
            // Removing a handler that was never added, or a null one, does nothing, so Reset also
            // works after a test that failed before subscribing.
            Application.Idle -= _idle;
            // Back to the record layer's own factory, so later tests do not reach this test's
            // fake.
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            // The program's own message windows again for the fixtures after this one (the core starts only once).
            DiContainer.Instance.LoadModules(new[] { new Meldungen(new CYLATRO.Wawi.Windows.MessageWindowService()) });
        }

        [Test]
        public void ZahlungsabgleichZahlungsanbieter_ForAUserWhoIsNoAdmin_SaysSoAndOpensNoWindow()
        {
            // The core is started first and the module with the mock is loaded after it, the same
            // order the other tests and Reset keep.
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            var meldungen = Substitute.For<IMessageWindowService>();
            DiContainer.Instance.LoadModules(new[] { new Meldungen(meldungen) });
            // Only the user query is answered: user 2 with nAdmin 0. Every other statement gets
            // null.
            prireTec.DB.Verbindung = () => new drariLin.Tests.FakeConnection((sql, parameters) =>
                sql.Contains("tBenutzer") ? drariLin.Tests.FakeConnection.Row("kBenutzer", 2, "cName", "Lager", "nAdmin", 0) : null);
            // Set by the Idle handler if the providers' window ever shows; it stays false when the
            // method returns without opening it.
            bool geoeffnet = false;
            _idle = (sender, e) =>
            {
                // Matched by type name and visibility because the form type is not referenced
                // here; Idle fires often, so a pass with no form just returns.
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "ZahlungsanbieterForm");
                if (form == null)
                    return;
                geoeffnet = true;
                // Closing ends the form's modal loop, so the call below would still return if the
                // window did open.
                form.Close();
            };
            Application.Idle += _idle;

            // The last argument matches the kBenutzer the fake returns (2).
            int result = new CQuadeDor().CYLATRO_ZahlungsabgleichZahlungsanbieter("127.0.0.1,1", "eazybusiness", "sa", "x", 2);

            // The result is 0 even though access is refused; the refusal shows only as the
            // ShowCustomMessage call checked below.
            Assert.That(result, Is.EqualTo(0));
            Assert.That(geoeffnet, Is.False);
            // Single fails if the message was shown zero or several times; its first argument must
            // be the resource text about admin rights.
            var meldung = meldungen.ReceivedCalls().Single(call => call.GetMethodInfo().Name == nameof(IMessageWindowService.ShowCustomMessage));
            Assert.That(meldung.GetArguments()[0], Is.EqualTo(melveFen.Forms.Zahlungsabgleich.Resources.ZahlungResources.ZahlungsanbieterController_Adminrechte_Message));
        }

        [Test]
        public void ZahlungsabgleichZahlungsanbieter_ForAnAdmin_ListsTheProvidersWithTheirAccounts_AndSavingDeletesTheOneRemoved()
        {
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            var meldungen = Substitute.For<IMessageWindowService>();
            DiContainer.Instance.LoadModules(new[] { new Meldungen(meldungen) });
            // The admin 5 (the logged-in user is kept while its key stays). The PayPal module 3 with its account 7; the module's row on the record layer, the accounts on the data layer's connection.
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
                sql.Contains("tBenutzer") ? drariLin.Tests.FakeConnection.Row("kBenutzer", 5, "cName", "Chefin", "nAdmin", 1)
                : sql.Contains("tZahlungsabgleichModul") ? drariLin.Tests.FakeConnection.Row("kZahlungsabgleichModul", 3, "cModulID", "9634B03C-46FD-470D-BF85-5F640BB26F52",
                    "cEinstellungen", DefaultObfuscator.Instance.Obfuscate("{\"Username\":\"api1.shop.example.com\",\"Signature\":\"AFcW\"}"))
                : sql.Contains("FROM [dbo].[tZahlungsabgleichKonto]") ? drariLin.Tests.FakeConnection.Row("kZahlungsabgleichKonto", 7, "kZahlungsabgleichModul", 3,
                    "cKontoIdentifikation", "api1.shop.example.com", "cName", "PayPal Shop", "nSichtbar", true)
                : null);
            // Both layers get the same fake, so the module row read on the record layer and the
            // accounts read on the data layer end up in one statement log that the asserts read.
            prireTec.DB.Verbindung = () => fake;
            // DbConnectionManager.ConnectionFactory is static, so the old factory is saved here
            // and restored in finally.
            var verbindungen = DbConnectionManager.ConnectionFactory;
            DbConnectionManager.ConnectionFactory = _ => fake;
            // Null until the handler's first full pass; the null check below stops it from reading
            // and clicking again on later Idle events.
            string[] anbieter = null;
            string[] konten = null;
            _idle = (sender, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "ZahlungsanbieterForm");
                if (form == null || anbieter != null)
                    return;
                // Find with true also searches nested containers, so the list may sit in any
                // panel.
                var liste = form.Controls.Find("dlvZahlungsanbieter", true).OfType<ListView>().Single();
                // Flattens every item's subitem texts into one array, so the provider name and its
                // account name can be found without knowing the column order.
                anbieter = liste.Items.Cast<ListViewItem>().SelectMany(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(t => t.Text)).ToArray();
                // Selecting the provider fills the accounts list; DoEvents lets the selection
                // handlers run before dlvKonten is read.
                liste.Items[0].Selected = true;
                Application.DoEvents();
                konten = form.Controls.Find("dlvKonten", true).OfType<ListView>().Single().Items.Cast<ListViewItem>()
                    .SelectMany(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(t => t.Text)).ToArray();
                // The question before deleting is answered with yes; Save closes with OK.
                form.Controls.Find("btnLoeschen", true).OfType<Button>().Single().PerformClick();
                // The OK button is found by its DialogResult anywhere in the control tree, not by
                // its name.
                GetAllControls(form).OfType<Button>().First(b => b.DialogResult == DialogResult.OK).PerformClick();
            };
            Application.Idle += _idle;
            // Declared outside the try so the asserts after finally can read it.
            int result;
            try
            {
                result = new CQuadeDor().CYLATRO_ZahlungsabgleichZahlungsanbieter("127.0.0.1,1", "eazybusiness", "sa", "x", 5);
            }
            finally
            {
                // Saving read the modules again into the account repository: it holds none again.
                var leer = new drariLin.Tests.FakeConnection((sql, parameters) => null);
                prireTec.DB.Verbindung = () => leer;
                DbConnectionManager.ConnectionFactory = _ => leer;
                // The repository type is reached by reflection through the assembly of
                // CppConnector. Refresh is called on its static Instance with one null argument
                // while both factories return the empty fake.
                var konto = typeof(melveFen.Classes.CppConnector.CppConnector).Assembly.GetType("melveFen.Forms.Zahlungsabgleich.KontoRepository");
                konto.GetMethod("Refresh").Invoke(konto.GetProperty("Instance").GetValue(null), new object[] { null });
                // The factory is restored only after the refresh, which must still see the empty
                // fake.
                DbConnectionManager.ConnectionFactory = verbindungen;
            }

            Assert.That(result, Is.EqualTo(0));
            // anbieter holds the texts of all subitems, so both the provider name and the account
            // name appear in it.
            Assert.That(anbieter, Does.Contain("PayPal").And.Contain("PayPal Shop"), "the provider, with its account");
            Assert.That(konten, Does.Contain("PayPal Shop"));
            // Received(1) checks that the delete question was asked exactly once, with this title,
            // these buttons and this icon.
            meldungen.Received(1).ShowMessage(Arg.Is<string>(text => text.StartsWith("Folgende Daten mit Bezug zum markierten Zahlungsanbieter")), "Zahlungsanbieter löschen",
                CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.YesNo, CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Question);
            // Only one DELETE was sent, for module 3 with its key as @pk0; a second delete or
            // another key fails the equality.
            Assert.That(fake.Sent("DELETE FROM tZahlungsabgleichModul").Select(p => p["@pk0"]), Is.EqualTo(new object[] { 3 }));
        }

        [Test]
        public void ZahlungsabgleichZahlungsanbieter_LinkingAnAccountTheBankNoLongerReports_OffersTheReportedOnes_ShowsTheDuplicatesPaid_AndMovesItsDataToTheChosenOne()
        {
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            var meldungen = Substitute.For<IMessageWindowService>();
            // "Verknüpfen" is chosen in the question.
            meldungen.ShowCustomMessage(default, default, default).ReturnsForAnyArgs(call => ((IEnumerable<CYLATRO.Wawi.Contracts.Windows.Dialog.IDialogCommandViewModel>)call[2]).First());
            DiContainer.Instance.LoadModules(new[] { new Meldungen(meldungen) });
            // The EBICS module 4 reports the account DE02… (stored as 7); its stored account 8 (DE44…) is no longer reported.
            bool doppelt = true;
            // Apart from the user and the module, the fake answers the duplicate check with
            // doppelt. It answers the payment join with one row (old transaction 31, payment 12),
            // which is the row the duplicates dialog lists.
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
                sql.Contains("tBenutzer") ? drariLin.Tests.FakeConnection.Row("kBenutzer", 5, "cName", "Chefin", "nAdmin", 1)
                : sql.Contains("tZahlungsabgleichModul") ? drariLin.Tests.FakeConnection.Row("kZahlungsabgleichModul", 4, "cModulID", "A3F37A6D-FAA6-495E-974F-BDA62B16A35E",
                    "cEinstellungen", DefaultObfuscator.Instance.Obfuscate("{\"Accounts\":[\"<EbicsAccountInfo IBAN='DE02120300000000202051' AcctNo='202051' Currency='EUR' AccountHolder='Anna Schmidt'/>\"]}"))
                : sql.Contains("FROM [dbo].[tZahlungsabgleichKonto]") ? Konten()
                : sql.Contains("ZahlungAusDoppelterTransaktionExists") ? drariLin.Tests.FakeConnection.Row("b", doppelt)
                : sql.Contains("JOIN dbo.tZahlung ON") ? drariLin.Tests.FakeConnection.Row("kZahlungsabgleichUmsatzAlt", 31, "cTransaktionID", "TX-1", "kZahlung", 12, "fBetragZahlung", 20m, "cRechnungsnr", "RE-9")
                : null);
            prireTec.DB.Verbindung = () => fake;
            // Saved here for the finally block, like the factory below.
            var verbindungen = DbConnectionManager.ConnectionFactory;
            DbConnectionManager.ConnectionFactory = _ => fake;
            // The secure vault (read when the module is saved) holds no credentials of the module.
            var eigene = prireTec.DB.DatabaseConnectionFactory;
            // Each call gets a new mock connection whose members return NSubstitute defaults.
            prireTec.DB.DatabaseConnectionFactory = _ => Substitute.For<IDatabaseConnection>();
            // angeboten holds the choice list's texts, and doppelteZeilen stays -1 if the
            // duplicates dialog never shows. schritt counts the link runs, and imLauf blocks
            // re-entry.
            string[] angeboten = null;
            int doppelteZeilen = -1;
            int schritt = 0;
            bool imLauf = false;
            _idle = (sender, e) =>
            {
                // The dialogs are checked before the main form, because while a dialog is open the
                // main form is still visible and the link waits in the dialog's modal loop.
                var auswahl = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "KontoauswahlForm");
                if (auswahl != null)
                {
                    var konten = auswahl.Controls.Find("dlvAccounts", true).OfType<ListView>().Single();
                    // Only each item's first column text is taken.
                    angeboten = konten.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                    // The first offered account is chosen and confirmed with OK.
                    konten.Items[0].Selected = true;
                    Application.DoEvents();
                    GetAllControls(auswahl).OfType<Button>().First(b => b.DialogResult == DialogResult.OK).PerformClick();
                    return;
                }

                var duplikate = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "DoppelteTransaktionenForm");
                if (duplikate != null)
                {
                    // The row count of the payments list; the fake's join answer yields one row.
                    doppelteZeilen = duplikate.Controls.Find("dlvPayments", true).OfType<ListView>().Single().Items.Count;
                    // Cancelled: the link stops before anything is moved.
                    GetAllControls(duplikate).OfType<Button>().First(b => b.DialogResult == DialogResult.Cancel).PerformClick();
                    return;
                }

                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "ZahlungsanbieterForm");
                if (form == null || imLauf)
                    return;
                // After two link runs the main form is closed, which ends the call under test.
                if (schritt == 2)
                {
                    form.Close();
                    return;
                }

                // DoEvents raises Idle again: this branch runs once at a time.
                imLauf = true;
                // First with a duplicate that has a payment (cancelled in its dialog), then without one.
                schritt++;
                // Step 1 answers the duplicate check with true, step 2 with false.
                doppelt = schritt == 1;
                // Each run selects the provider, then the second account (index 1, which with the
                // fake's rows is account 8), then clicks Verknuepfen.
                form.Controls.Find("dlvZahlungsanbieter", true).OfType<ListView>().Single().Items[0].Selected = true;
                Application.DoEvents();
                form.Controls.Find("dlvKonten", true).OfType<ListView>().Single().Items[1].Selected = true;
                Application.DoEvents();
                // PerformClick runs the link synchronously, and the choice and duplicates dialogs
                // it opens raise Idle from their own modal loops, where the branches above handle
                // them.
                form.Controls.Find("btnVerknuepfen", true).OfType<Button>().Single().PerformClick();
                // Cleared only after the click returns, so the next Idle can start the second
                // step.
                imLauf = false;
            };
            Application.Idle += _idle;
            try
            {
                Assert.That(new CQuadeDor().CYLATRO_ZahlungsabgleichZahlungsanbieter("127.0.0.1,1", "eazybusiness", "sa", "x", 5), Is.EqualTo(0));
            }
            finally
            {
                // The same cleanup as in the admin test, plus restoring DatabaseConnectionFactory.
                var leer = new drariLin.Tests.FakeConnection((sql, parameters) => null);
                prireTec.DB.Verbindung = () => leer;
                DbConnectionManager.ConnectionFactory = _ => leer;
                var konto = typeof(melveFen.Classes.CppConnector.CppConnector).Assembly.GetType("melveFen.Forms.Zahlungsabgleich.KontoRepository");
                konto.GetMethod("Refresh").Invoke(konto.GetProperty("Instance").GetValue(null), new object[] { null });
                DbConnectionManager.ConnectionFactory = verbindungen;
                prireTec.DB.DatabaseConnectionFactory = eigene;
            }

            // Exactly two runs, because the handler closes the form once schritt reaches 2.
            Assert.That(schritt, Is.EqualTo(2));
            // The module reports only the account stored as 7, so only its name is offered.
            Assert.That(angeboten, Is.EqualTo(new[] { "Girokonto" }), "only the account the bank reports");
            Assert.That(doppelteZeilen, Is.EqualTo(1), "the duplicate's payment");
            // Only the second link moved the transactions, outgoing payments and log entries of 8 to 7.
            List<IDictionary<string, object>> verschoben, geloescht;
            lock (fake.Statements)
            {
                // The keys of Statements are SQL texts and its values are parameter dictionaries;
                // the moves are found by their SET clause, the deletes by the table name.
                verschoben = fake.Statements.Where(s => s.Key.Contains("SET kZahlungsabgleichKonto = @kZahlungsabgleichKontoNeu")).Select(s => s.Value).ToList();
                geloescht = fake.Statements.Where(s => s.Key.StartsWith("DELETE") && s.Key.Contains("tZahlungsabgleichKonto")).Select(s => s.Value).ToList();
            }

            // Exactly one move, from 8 to 7: the first run was cancelled in the duplicates dialog
            // before anything moved.
            Assert.That(verschoben.Select(p => new[] { p["kZahlungsabgleichKontoAlt"], p["kZahlungsabgleichKontoNeu"] }), Is.EqualTo(new[] { new object[] { 8, 7 } }));
            // Saved at once: the module with its accounts, 8 deleted.
            Assert.That(geloescht.Select(p => p.Values.Single()), Is.EqualTo(new object[] { 8 }));
            // No message other than ShowCustomMessage was shown in either run.
            Assert.That(meldungen.ReceivedCalls().Select(call => call.GetMethodInfo().Name), Is.All.EqualTo(nameof(IMessageWindowService.ShowCustomMessage)));
        }

        /// <summary>
        /// The two stored accounts of module 4: 7, which the module reports, and 8, which it does
        /// not. Row builds the table with the first row, and the second row is added by column
        /// order.
        /// </summary>
        private static System.Data.DataTable Konten()
        {
            var konten = drariLin.Tests.FakeConnection.Row("kZahlungsabgleichKonto", 7, "kZahlungsabgleichModul", 4, "cKontoIdentifikation", "DE02120300000000202051", "cName", "Girokonto", "nSichtbar", true);
            konten.Rows.Add(8, 4, "DE44500105175407324931", "Altes Konto", true);
            return konten;
        }

        /// <summary>
        /// Depth-first list of every nested control, each one before its children.
        /// </summary>
        private static IEnumerable<Control> GetAllControls(Control control) => control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(GetAllControls(c)));
    }
}
