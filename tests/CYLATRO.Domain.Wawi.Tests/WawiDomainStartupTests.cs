/*
 * Starts the core as the program does and then loads a test module whose connection factory hands
 * every data gateway one NSubstitute IDatabaseConnection. Each test answers the queries it needs
 * by matching a fragment of their SQL, resolves a domain service from the shared container and
 * checks its result and the parameters sent. The connection profile test writes to the real
 * registry under a unique name and puts the last-used profile back afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Artikel;
using CYLATRO.Data.Contracts.TransferObjects.ArtikelVerwaltung.Preis;
using CYLATRO.Data.Contracts.TransferObjects.Auftragsdetails;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Data.Contracts.TransferObjects.CommonSelectors;
using CYLATRO.Data.Contracts.TransferObjects.Connection;
using CYLATRO.Data.Contracts.TransferObjects.Shipping.Tracking;
using CYLATRO.Database;
using CYLATRO.Domain.Contracts.Services.Artikel;
using CYLATRO.Domain.Contracts.Services.ArtikelVerwaltung;
using CYLATRO.Domain.Contracts.Services.Auftragsdetails;
using CYLATRO.Domain.Contracts.Services.Authorization;
using CYLATRO.Domain.Contracts.Services.BenutzerEinstellungen;
using CYLATRO.Domain.Contracts.Services.CommonSelectors;
using CYLATRO.Domain.Contracts.Services.Connection;
using CYLATRO.Domain.Contracts.Services.DomainProcess;
using CYLATRO.Domain.Contracts.Services.Ebay;
using CYLATRO.Domain.Contracts.Services.Environment;
using CYLATRO.Domain.Contracts.Services.FulfillmentCommunication;
using CYLATRO.Domain.Contracts.Services.License;
using CYLATRO.Domain.Contracts.Services.PreisCalculator;
using CYLATRO.Domain.Contracts.Services.Shipping;
using CYLATRO.Domain.Contracts.Services.Shop;
using CYLATRO.Domain.Contracts.Services.StammdatenVerwaltung;
using CYLATRO.Domain.Contracts.Services.Steuer;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using lanvaFen.Registry;
using melveFen.WawiKern;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;

namespace CYLATRO.Domain.Wawi.Tests
{
    /// <summary>
    /// The domain services as the program joins them: the core's start loads the domain layer into the desktop
    /// container, its services reach the database through the data gateways; here on a faked connection.
    /// </summary>
    [TestFixture]
    public class WawiDomainStartupTests
    {
        /// <summary>The database of the test: every gateway's connection is the fake.</summary>
        private sealed class TestDatenbankModule : ModuleBase
        {
            /// <summary>
            /// A singleton Func returns this one substitute, so every gateway that resolves the
            /// factory gets the same fake connection.
            /// </summary>
            private readonly IDatabaseConnection _connection;

            public TestDatenbankModule(IDatabaseConnection connection) => _connection = connection;

            public override void Configure(ITypeRegistrar typeRegistrar) =>
                typeRegistrar.AddSingleton<Func<IDatabaseConnection>>(() => _connection);
        }

        private IDatabaseConnection _connection;

        [SetUp]
        public void SetUp()
        {
            // The core start runs first; the test module is loaded after it into the same
            // container instance.
            WawiKernStartup.Run(0, false);
            // A new substitute per test, so answers and recorded calls never leak between tests.
            _connection = Substitute.For<IDatabaseConnection>();
            DiContainer.Instance.LoadModules(new[] { new TestDatenbankModule(_connection) });
        }

        private static T Service<T>() => DiContainer.Instance.GetInstance<T>();

        /// <summary>
        /// Any Query&lt;T&gt; whose SQL contains the given fragment returns the given rows,
        /// whatever its parameters and timeout.
        /// </summary>
        private void Rows<T>(string table, params T[] rows) =>
            _connection.Query<T>(Arg.Is<string>(s => s.Contains(table)), Arg.Any<object>(), Arg.Any<int?>()).Returns(rows);

        [Test]
        public void Run_LoadsTheDomainLayer_EachServiceResolves()
        {
            // Method groups delay resolution until Select runs, so every service is resolved
            // inside the assertion.
            var services = new Func<object>[]
            {
                Service<IPreisService>, Service<IRgbValueMediaColorTranslator>, Service<ICommonSelectorService>, Service<IShopService>,
                Service<IArtikelService>, Service<IArtikelVerwaltungService>, Service<ISteuerService>, Service<IStammdatenVerwaltungService>,
                Service<IWawiVersionService>, Service<ISettingsService>, Service<ILicenseService>, Service<IBenutzerBerechtigungService>,
                Service<IAuthorizationService>, Service<IBenutzerSuchfilterService>, Service<IKategorieService>, Service<IEbayService>,
                Service<IDomainProcessService>, Service<IDraderioSyncService>, Service<IAuftragsdetailsService>,
                Service<IConnectionProfileService>, Service<ITrackingService>,
            };

            Assert.That(services.Select(s => s()), Has.All.Not.Null);
        }

        [Test]
        public void ArtikelService_AllowedActions_FromTheArticleRowAndTheShops()
        {
            // An article that has a shop, is a stock article and holds 2 in stock can be
            // deactivated in the online shop but not activated.
            Rows("FROM dbo.tArtikel a", new ArtikelInfoDto { ArtikelKey = new ArtikelKey(7), HatArtikelShop = true, IstLagerArtikel = true, Lagerbestand = 2 });
            Rows("FROM dbo.tShop", new ShopDto { ShopKey = new ShopKey(1), Name = "Shop" });

            var resolver = Service<IArtikelService>().GetAllowedArtikelActions(new ArtikelKey(7));

            Assert.That(resolver.CanDeactivateInOnlineshop(), Is.True);
            Assert.That(resolver.CanActivateInOnlineshop(), Is.False);
            // The article key must be sent as an int array under kArtikel holding only 7.
            _connection.Received().Query<ArtikelInfoDto>(Arg.Any<string>(), Arg.Is<object>(p => ((int[])p.GetType().GetProperty("kArtikel").GetValue(p)).Single() == 7), Arg.Any<int?>());
        }

        [Test]
        public void ArtikelVerwaltungService_WawiPreise_DiscountAndTaxRateFromTheDatabase()
        {
            // A net price of 100 with a discount of 10 gives 100 − 10 = 90 net.
            Rows("AND p.kShop = 0 AND p.kKunde = 0", new ArtikelWawiNettopreisDto { Nettopreis = 100m, Rabatt = 10m, KundenGruppeKey = new KundenGruppeKey(1), SteuerklasseKey = new SteuerklasseKey(1) });
            // Of two tier-price rows, for customer groups 1 and 2, the price for group 1 ends up
            // with one.
            Rows("d.nAnzahlAb > 0", new ArtikelKundenGruppenStaffelpreisDto { KundenGruppeKey = new KundenGruppeKey(1) }, new ArtikelKundenGruppenStaffelpreisDto { KundenGruppeKey = new KundenGruppeKey(2) });
            // The tax rate of 19 gives 90 × 1.19 = 107.1 gross.
            _connection.ExecuteScalar<double?>(Arg.Is<string>(s => s.Contains("tsteuersatz")), Arg.Any<object>(), Arg.Any<int?>()).Returns(19d);

            var preis = Service<IArtikelVerwaltungService>().GetArtikelWawiPreise(new ArtikelKey(7)).Single();

            Assert.That(preis.RabattierterNettopreis, Is.EqualTo(90m));
            Assert.That(preis.RabattierterBruttopreis, Is.EqualTo(107.1m));
            Assert.That(preis.Staffelpreise.Count, Is.EqualTo(1));
        }

        [Test]
        public void AuthorizationService_Login_BuildsTheProfileWithoutLicence()
        {
            Rows("eazybusiness.dbo.tBenutzer WHERE cLogin", new BenutzerDto { BenutzerKey = new BenutzerKey(4), BenutzerName = "anna" });
            _connection.ExecuteScalar<int>(Arg.Is<string>(s => s.Contains("tBenutzerFirma")), Arg.Any<object>(), Arg.Any<int?>()).Returns(1);
            // The firm query answers with the plain int 3, which becomes
            // PrimaryBenutzerFirmaKey.kFirma.
            Rows("SELECT TOP(1) kFirma", 3);
            var credentials = Substitute.For<IWawiLoginCredentials>();
            credentials.WawiUserName.Returns("anna");
            credentials.WawiUserPassword.Returns("geheim");

            var response = Service<IAuthorizationService>().Login(new MandantKey(1), credentials);

            Assert.That(response.IsFaulted, Is.False);
            Assert.That(response.Result.PrimaryBenutzerFirmaKey.kFirma, Is.EqualTo(3));
            Assert.That(response.Result.ProductLicenses, Is.Empty);
            // Without a licence row the B2B token is empty.
            Assert.That(Service<ILicenseService>().GetB2BLicenseToken(), Is.Empty);
            // The password is compared as the program's login stores it.
            _connection.Received().Query<BenutzerDto>(Arg.Any<string>(),
                Arg.Is<object>(p => (string)p.GetType().GetProperty("cPasswort").GetValue(p) == lanvaFen.HashFactory.GetHash("geheim")), Arg.Any<int?>());
        }

        [Test]
        public void AuthorizationService_Login_UnknownUserIsRefused()
        {
            // No user rows are set up here, so the login query finds no user.
            var credentials = Substitute.For<IWawiLoginCredentials>();
            credentials.WawiUserName.Returns("niemand");

            var response = Service<IAuthorizationService>().Login(new MandantKey(1), credentials);

            Assert.That(response.IsFaulted, Is.True);
            Assert.That(response.Result, Is.Null);
        }

        [Test]
        public void WawiVersionService_ReadsBothDatabases_OldNumbersBecome09x()
        {
            // The two version queries are told apart by how their SQL names the table.
            _connection.ExecuteScalar<string>(Arg.Is<string>(s => s.Contains("FROM dbo.tVersion")), Arg.Any<object>(), Arg.Any<int?>()).Returns("1.5.48");
            _connection.ExecuteScalar<string>(Arg.Is<string>(s => s.Contains("eazybusiness.dbo.tVersion")), Arg.Any<object>(), Arg.Any<int?>()).Returns("0.9.985");
            var versionen = Service<IWawiVersionService>();

            // The version strings become Version values with revision 0; 0.9.985 is read unchanged
            // as 0.9.985.0.
            Assert.That(versionen.GetCurrentWawiVersion(), Is.EqualTo(new Version(1, 5, 48, 0)));
            Assert.That(versionen.GetEazybusinessVersion(), Is.EqualTo(new Version(0, 9, 985, 0)));
        }

        [Test]
        public void CommonSelectorService_Warenlager_TypeFromFulfilmentAndBins_Sprachen_WithGlobal()
        {
            // Fulfilment type Amazon gives Amazon, bin management gives Fifo, and source plus
            // target warehouse gives Auslieferungslager.
            Rows("FROM dbo.tWarenLager",
                new WarenlagerDto { WarenlagerKey = new WarenlagerKey(1), FulfillmentTyp = FulfillmentTyp.Amazon },
                new WarenlagerDto { WarenlagerKey = new WarenlagerKey(2), UseLagerplatzVerwaltung = true },
                new WarenlagerDto { WarenlagerKey = new WarenlagerKey(3), QuelllagerKey = new WarenlagerKey(1), ZiellagerKey = new WarenlagerKey(2) });
            Rows("FROM dbo.tSpracheUsed", new SpracheDto { SpracheKey = new SpracheKey(1), SpracheBezeichnung = "Deutsch" });
            var selectors = Service<ICommonSelectorService>();

            Assert.That(selectors.GetAvailableWarenlager().Select(w => w.WarenlagerTyp),
                Is.EqualTo(new[] { WarenlagerTyp.Amazon, WarenlagerTyp.Fifo, WarenlagerTyp.Auslieferungslager }));
            // The service adds a Global entry after the languages read from the database.
            Assert.That(selectors.GetAvailableSprachen().Select(s => s.SpracheBezeichnung), Is.EqualTo(new[] { "Deutsch", "Global" }));
        }

        [Test]
        public void AuftragsdetailsService_Auftragsdaten_TheOrderRowByItsKey()
        {
            var auftrag = new AuftragDto();
            Rows("FROM Verkauf.tAuftrag WHERE kAuftrag = @kAuftrag", auftrag);

            // The row is passed through unchanged: the service returns the same instance the query
            // gave.
            Assert.That(Service<IAuftragsdetailsService>().GetAuftragsdaten(new AuftragKey(7)), Is.SameAs(auftrag));
            _connection.Received().Query<AuftragDto>(Arg.Any<string>(), Arg.Is<object>(p => (int)p.GetType().GetProperty("kAuftrag").GetValue(p) == 7), Arg.Any<int?>());
        }

        [Test]
        public void TrackingService_RecentPackages_FinishedOnesLeftOut()
        {
            var paket = new TrackablePackageDto();
            Rows("JOIN Shipping.tPackage", paket);

            // The count of 20 is passed on as is; the states to leave out are sent as the fixed
            // list 50, 200, 400.
            Assert.That(Service<ITrackingService>().GetRecentTrackablePackages(20, 4, 30), Is.EqualTo(new[] { paket }));
            _connection.Received().Query<TrackablePackageDto>(Arg.Any<string>(), Arg.Is<object>(p =>
                (int)p.GetType().GetProperty("count").GetValue(p) == 20 &&
                ((int[])p.GetType().GetProperty("abgeschlossen").GetValue(p)).SequenceEqual(new[] { 50, 200, 400 })), Arg.Any<int?>());
        }

        [Test]
        public void ConnectionProfileService_SavedProfile_IsTheLastUsedAndTheLoginReadsIt()
        {
            // A unique name keeps existing profiles in the registry untouched.
            var name = "test" + Guid.NewGuid().ToString("N");
            var profiles = Service<IConnectionProfileService>();
            // The last-used profile is read before the update overwrites it, so it can be put
            // back.
            var letztes = Profile(p => p.GetValue("LetztesProfil"));
            try
            {
                profiles.UpdateConnectionProfile(new ConnectionProfileDto { Name = name, Server = "127.0.0.1", User = "sa", LastMandant = "eazybusiness" });

                Assert.That(profiles.GetAvailableConnectionProfiles().Result.Select(p => p.Name), Has.Member(name));
                Assert.That(profiles.GetLastUsedConnectionProfile().Server, Is.EqualTo("127.0.0.1"));
                Assert.That(Profile(p => RegistryRepository.GetString(p.OpenSubKey(name), "LetzterMandant", false)), Is.EqualTo("eazybusiness"));
            }
            finally
            {
                Profile(p =>
                {
                    p.DeleteSubKey(name, false);
                    // When no last-used profile existed before, the value is deleted rather than
                    // set.
                    if (letztes == null)
                        p.DeleteValue("LetztesProfil", false);
                    else
                        p.SetValue("LetztesProfil", letztes);
                    return 0;
                });
            }
        }

        /// <summary>Reads the login's profile key of the registry, opened for this once.</summary>
        private static T Profile<T>(Func<Microsoft.Win32.RegistryKey, T> read)
        {
            // Creates the profile key if it is missing; using disposes the handle after each read.
            using (var profile = RegistryRepository.GetOrCreateRegistryKey(RegistryRepository.GetProfilePath))
            {
                return read(profile);
            }
        }
    }
}
