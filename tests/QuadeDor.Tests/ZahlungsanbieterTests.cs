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
        private EventHandler _idle;

        private sealed class Meldungen : ModuleBase
        {
            private readonly IMessageWindowService _meldungen;

            public Meldungen(IMessageWindowService meldungen) => _meldungen = meldungen;

            public override void Configure(ITypeRegistrar typeRegistrar) => typeRegistrar.AddSingleton(_meldungen);
        }

        [TearDown]
        public void Reset()
        {
            Application.Idle -= _idle;
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            // The program's own message windows again for the fixtures after this one (the core starts only once).
            DiContainer.Instance.LoadModules(new[] { new Meldungen(new CYLATRO.Wawi.Windows.MessageWindowService()) });
        }

        [Test]
        public void ZahlungsabgleichZahlungsanbieter_ForAUserWhoIsNoAdmin_SaysSoAndOpensNoWindow()
        {
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            var meldungen = Substitute.For<IMessageWindowService>();
            DiContainer.Instance.LoadModules(new[] { new Meldungen(meldungen) });
            prireTec.DB.Verbindung = () => new drariLin.Tests.FakeConnection((sql, parameters) =>
                sql.Contains("tBenutzer") ? drariLin.Tests.FakeConnection.Row("kBenutzer", 2, "cName", "Lager", "nAdmin", 0) : null);
            bool geoeffnet = false;
            _idle = (sender, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "ZahlungsanbieterForm");
                if (form == null)
                    return;
                geoeffnet = true;
                form.Close();
            };
            Application.Idle += _idle;

            int result = new CQuadeDor().CYLATRO_ZahlungsabgleichZahlungsanbieter("127.0.0.1,1", "eazybusiness", "sa", "x", 2);

            Assert.That(result, Is.EqualTo(0));
            Assert.That(geoeffnet, Is.False);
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
            prireTec.DB.Verbindung = () => fake;
            var verbindungen = DbConnectionManager.ConnectionFactory;
            DbConnectionManager.ConnectionFactory = _ => fake;
            string[] anbieter = null;
            string[] konten = null;
            _idle = (sender, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "ZahlungsanbieterForm");
                if (form == null || anbieter != null)
                    return;
                var liste = form.Controls.Find("dlvZahlungsanbieter", true).OfType<ListView>().Single();
                anbieter = liste.Items.Cast<ListViewItem>().SelectMany(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(t => t.Text)).ToArray();
                liste.Items[0].Selected = true;
                Application.DoEvents();
                konten = form.Controls.Find("dlvKonten", true).OfType<ListView>().Single().Items.Cast<ListViewItem>()
                    .SelectMany(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(t => t.Text)).ToArray();
                // The question before deleting is answered with yes; Save closes with OK.
                form.Controls.Find("btnLoeschen", true).OfType<Button>().Single().PerformClick();
                GetAllControls(form).OfType<Button>().First(b => b.DialogResult == DialogResult.OK).PerformClick();
            };
            Application.Idle += _idle;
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
                var konto = typeof(melveFen.Classes.CppConnector.CppConnector).Assembly.GetType("melveFen.Forms.Zahlungsabgleich.KontoRepository");
                konto.GetMethod("Refresh").Invoke(konto.GetProperty("Instance").GetValue(null), new object[] { null });
                DbConnectionManager.ConnectionFactory = verbindungen;
            }

            Assert.That(result, Is.EqualTo(0));
            Assert.That(anbieter, Does.Contain("PayPal").And.Contain("PayPal Shop"), "the provider, with its account");
            Assert.That(konten, Does.Contain("PayPal Shop"));
            meldungen.Received(1).ShowMessage(Arg.Is<string>(text => text.StartsWith("Folgende Daten mit Bezug zum markierten Zahlungsanbieter")), "Zahlungsanbieter löschen",
                CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.YesNo, CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Question);
            Assert.That(fake.Sent("DELETE FROM tZahlungsabgleichModul").Select(p => p["@pk0"]), Is.EqualTo(new object[] { 3 }));
        }

        private static IEnumerable<Control> GetAllControls(Control control) => control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(GetAllControls(c)));
    }
}
