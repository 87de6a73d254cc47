using System;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Shared.Exceptions;
using CYLATRO.Wawi.License.Core.Contracts;
using CYLATRO.Wawi.License.Core.Contracts.Domain.Request;
using CYLATRO.Wawi.License.Core.Contracts.Domain.Response;
using melveFen.Forms.Zahlungsabgleich;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Resources;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;

namespace melveFen.Tests
{
    /// <summary>
    /// The licence check of the payment matching (ZahlungsabgleichService.CheckLicense), which every fetch and every
    /// outgoing payment runs first: each module's required licence is asked of the licence server.
    /// </summary>
    [TestFixture]
    public class ZahlungsabgleichLizenzTests
    {
        private sealed class Lizenzpruefung : ZahlungsabgleichService
        {
            public void Pruefe(params IZahlungsabgleichModul[] module) => CheckLicense(module);
        }

        private sealed class LizenzModule : ModuleBase
        {
            private readonly ILicenseService _licenseService;

            public LizenzModule(ILicenseService licenseService) => _licenseService = licenseService;

            public override void Configure(ITypeRegistrar typeRegistrar) => typeRegistrar.AddSingleton(_licenseService);
        }

        [Test]
        public void CheckLicense_AsksTheServerForEachModulesBankLicence_AndStopsAtARefusedOne()
        {
            // The server grants the banking SDK for one bank only.
            var server = Substitute.For<ILicenseService>();
            server.Request<ZahlungsabgleichSdkResponse>(Arg.Any<LicenseRequest>())
                  .Returns(call => new ZahlungsabgleichSdkResponse { IsValid = call.Arg<LicenseRequest>().Lizenzzusatz == "37040044" });
            DiContainer.Instance.LoadModules(new ModuleBase[] { new LizenzModule(server) });
            var lizenzfrei = Modul(typeof(DummyRequest), "Datei", "");
            var gesperrt = Modul(typeof(InvalidRequest), "Alt", "");
            var hausbank = Modul(typeof(ZahlungsabgleichSdkRequest), "FinTS", "37040044");
            var andereBank = Modul(typeof(ZahlungsabgleichSdkRequest), "FinTS", "10010010");

            // Modules that need no licence, or can have none, are not asked about.
            Assert.DoesNotThrow(() => new Lizenzpruefung().Pruefe(lizenzfrei, gesperrt, hausbank));
            server.Received(1).Request<ZahlungsabgleichSdkResponse>(Arg.Is<LicenseRequest>(request => request is ZahlungsabgleichSdkRequest && request.Modulname == "FinTS"));

            Assert.Throws<SolvableException>(() => new Lizenzpruefung().Pruefe(hausbank, andereBank));

            // A module whose licence is no request the server answers is a fault of the module, not of the licence.
            var falsch = Assert.Throws<Exception>(() => new Lizenzpruefung().Pruefe(Modul(typeof(MultishopRequest), "Shop", "")));
            Assert.That(falsch.Message, Is.EqualTo(ZahlungResources.ZahlungsabgleichService_CheckLicense_Lizenz_für_Zahlungsmodul_wurde_nicht_korrekt_implementiert__RequiredLicense_muss_vom_Typ_LicenseRequest___sein_));
        }

        private static IZahlungsabgleichModul Modul(Type lizenz, string name, string zusatz)
        {
            var modul = Substitute.For<IZahlungsabgleichModul, IZahlungsabgleichLizenzModulInfo>();
            modul.RequiredLicense.Returns(lizenz);
            modul.Modulname.Returns(name);
            ((IZahlungsabgleichLizenzModulInfo)modul).Lizenzzusatz.Returns(zusatz);
            return modul;
        }
    }
}
