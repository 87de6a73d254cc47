using System;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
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
    }
}
