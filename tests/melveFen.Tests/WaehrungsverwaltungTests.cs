/*
 * Drives the currency management against a fake connection and a substituted message service
 * registered through the DI container. The fake answers the currency, ISO-code, insert and
 * supplier statements. The first test opens the window through WaehrungsVerwaltungController.Run
 * and works it from a one-shot Application.Idle handler, with a timer that closes it after 30
 * seconds. The second test calls Laden and Speichern directly and checks that invalid states send
 * nothing but SELECTs. Setup starts the core before loading the test module, and teardown restores
 * the connection factory and a real message service.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using drariLin.Tests;
using melveFen.Classes.Einstellungen;
using melveFen.Forms.Einstellungen.Waehrungen;
using melveFen.WawiKern;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;
using prireTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The currency management as 036 CYLATRO_WaehrungsVerwaltung opens it, on the record layer's faked connection.
    /// </summary>
    [TestFixture]
    public class WaehrungsverwaltungTests
    {
        private FakeConnection _fake;
        private IMessageWindowService _messages;

        /// <summary>
        /// Registers the given message service as a singleton, so the controller resolves the
        /// substitute instead of real windows.
        /// </summary>
        private sealed class TestModule : ModuleBase
        {
            private readonly IMessageWindowService _messages;

            public TestModule(IMessageWindowService messages) => _messages = messages;

            public override void Configure(ITypeRegistrar typeRegistrar) => typeRegistrar.AddSingleton(_messages);
        }

        [SetUp]
        public void SetUp()
        {
            _fake = new FakeConnection((sql, parameters) =>
            {
                // Three currencies in this order: EUR as the standard (nStandard 1), USD and CHF.
                if (sql.StartsWith("SELECT * FROM tWaehrung ORDER BY nStandard DESC"))
                    return Waehrungen(new object[] { 1, "EUR", "Euro", 1, 1.0 }, new object[] { 2, "USD", "US-Dollar", 0, 1.1 }, new object[] { 3, "CHF", "Franken", 0, 0.95 });
                // Schema only, with no rows, for statements that just need the table's columns.
                if (sql == "SELECT TOP 0 * FROM tWaehrung")
                    return Waehrungen();
                // A new currency gets key 4.
                if (sql.StartsWith("INSERT INTO tWaehrung "))
                    return FakeConnection.Row("kWaehrung", 4);
                // The known ISO codes in alphabetical order: CHF, EUR, GBP, USD.
                if (sql.StartsWith("SELECT * FROM tWaehrungIso"))
                {
                    var isos = new DataTable();
                    isos.Columns.Add("cISO", typeof(string));
                    foreach (var iso in new[] { "CHF", "EUR", "GBP", "USD" })
                        isos.Rows.Add(iso);
                    return isos;
                }
                // Only USD has a supplier, so only USD counts as in use; every other code gets
                // null.
                if (sql.StartsWith("SELECT * FROM tLieferant WHERE cWaehrungISO") && (string)parameters["@cISO"] == "USD")
                    return FakeConnection.Row("kLieferant", 4, "cWaehrungISO", "USD");
                return null;
            });
            DB.Verbindung = () => _fake;
            _messages = Substitute.For<IMessageWindowService>();
            WawiKernStartup.Run(0, false);
            DiContainer.Instance.LoadModules(new[] { new TestModule(_messages) });
        }

        [TearDown]
        public void TearDown()
        {
            DB.Verbindung = DB.ConnectionFactory;
            // The program's own message windows again for the fixtures after this one (the core starts only once).
            DiContainer.Instance.LoadModules(new[] { new TestModule(new CYLATRO.Wawi.Windows.MessageWindowService()) });
        }

        /// <summary>
        /// Builds a table with tWaehrung's five columns. Each row array must follow that column
        /// order, and no arrays give an empty table.
        /// </summary>
        private static DataTable Waehrungen(params object[][] zeilen)
        {
            var tabelle = new DataTable();
            tabelle.Columns.Add("kWaehrung", typeof(int));
            tabelle.Columns.Add("cEAMapping", typeof(string));
            tabelle.Columns.Add("cName", typeof(string));
            tabelle.Columns.Add("nStandard", typeof(int));
            tabelle.Columns.Add("fFaktor", typeof(double));
            foreach (var zeile in zeilen)
                tabelle.Rows.Add(zeile);
            return tabelle;
        }

        [Test]
        public void WaehrungsVerwaltung_DeletesAFreeCurrency_KeepsOneOfASupplier_AndGivesANewOneTheFirstFreeIsoCode()
        {
            var abgelaufen = false;
            EventHandler idle = null;
            // Ignores idle events until the window is visible, then unsubscribes at once so the
            // steps run a single time.
            idle = (sender, e) =>
            {
                var form = Application.OpenForms.OfType<WaehrungsverwaltungForm>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                Application.Idle -= idle;
                var liste = (ListBox)form.Controls.Find("lbWaehrungen", true).Single();
                var loeschen = (Button)form.Controls.Find("btnLoeschen", true).Single();
                // Index 2 is CHF, which no supplier uses, so it is deleted. The list is then EUR,
                // USD, so index 1 is USD, which a supplier holds, and it is kept with an error
                // message. Creating a new currency then takes the first ISO code not in use: CHF,
                // EUR, GBP, USD minus EUR and USD gives CHF.
                liste.ClearSelected();
                liste.SelectedIndex = 2;
                loeschen.PerformClick();
                liste.ClearSelected();
                liste.SelectedIndex = 1;
                loeschen.PerformClick();
                ((Button)form.Controls.Find("btnAnlegen", true).Single()).PerformClick();
                ((Button)form.AcceptButton).PerformClick();
                // Closes the window if the accept button left it open, so that Run returns.
                if (form.Visible)
                    form.Close();
            };
            // A Windows Forms timer ticks on the UI thread, so it can close the forms while Run is
            // still pumping messages.
            using (var timer = new Timer { Interval = 30000 })
            {
                timer.Tick += (sender, e) =>
                {
                    timer.Stop();
                    abgelaufen = true;
                    // ToList copies the forms first, because closing them changes
                    // Application.OpenForms during the loop.
                    foreach (var form in Application.OpenForms.OfType<WaehrungsverwaltungForm>().ToList())
                        form.Close();
                };
                Application.Idle += idle;
                timer.Start();
                try
                {
                    WaehrungsVerwaltungController.Run();
                }
                finally
                {
                    // Unsubscribes even if the window never became visible or Run threw, so later
                    // tests see no stale handler.
                    Application.Idle -= idle;
                }
            }

            Assert.That(abgelaufen, Is.False, "the dialog was not worked within 30 s");
            // One DELETE, for key 3 (CHF). USD's key 2 is never deleted.
            Assert.That(_fake.Sent("DELETE FROM tWaehrung").Select(p => p["@pk0"]), Is.EqualTo(new object[] { 3 }));
            Assert.That(_fake.Sent("INSERT INTO tWaehrung ").Single().Values, Does.Contain("CHF"));
            // The single error is the refusal to delete USD.
            _messages.Received(1).ShowMessage(Arg.Any<string>(), null, MessageBoxButton.OK, MessageBoxIcon.Error, false);
        }

        [Test]
        public void WaehrungsVerwaltung_SavesNothing_WithoutExactlyOneStandardCurrency_OrWithAnIsoCodeTwice()
        {
            var controller = new WaehrungsVerwaltungController(_messages);
            controller.Laden();
            // Positions follow the query order: 0 is EUR, the standard, and 1 is USD.
            var euro = controller.Waehrungen[0];
            var dollar = controller.Waehrungen[1];

            // Three invalid states in turn: no standard currency, two standards, and USD's code
            // changed to EUR so that EUR appears twice.
            euro.IstStandard = false;
            var ohneStandard = controller.Speichern();
            euro.IstStandard = dollar.IstStandard = true;
            var zweiStandard = controller.Speichern();
            dollar.IstStandard = false;
            dollar.cEAMapping = "EUR";
            var isoDoppelt = controller.Speichern();

            Assert.That(new[] { ohneStandard, zweiStandard, isoDoppelt }, Is.All.False);
            // One error message for each refused save.
            _messages.Received(3).ShowMessage(Arg.Any<string>(), null, MessageBoxButton.OK, MessageBoxIcon.Error, false);
            // Nothing but SELECT statements reached the connection.
            Assert.That(_fake.Statements.Where(s => !s.Key.StartsWith("SELECT")), Is.Empty);
        }
    }
}
