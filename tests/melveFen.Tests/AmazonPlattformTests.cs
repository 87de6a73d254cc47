/*
 * Replaces the record layer's connection factory with a FakeConnection that answers two queries:
 * the Amazon rows of tPlattform and a user's nPlattform in pf_user. It then starts the core and
 * loads a module that registers an NSubstitute message service, so the code under test shows its
 * messages into the substitute. SetUp and TearDown must run as a pair. TearDown puts the saved
 * factory back and registers the program's own message service again, so later fixtures neither
 * see the fake nor the substitute.
 */
using System;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.Enums;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.Plattform;
using melveFen.Classes.Marktplatzverwaltung.Amazon;
using melveFen.WawiKern;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;
using prireTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The Amazon marketplaces (tPlattform) as the core's container hands them out, on the record layer's faked connection:
    /// an order of a North American account is not opened in Seller Central; the EU marketplaces with their flags.
    /// </summary>
    [TestFixture]
    public class AmazonPlattformTests
    {
        /// <summary>
        /// Saved in SetUp and put back in TearDown, so fixtures run later get the real connection
        /// again.
        /// </summary>
        private Func<System.Data.Common.DbConnection> _verbindung;
        /// <summary>
        /// Assertions read the calls this substitute received.
        /// </summary>
        private IMessageWindowService _messages;

        /// <summary>
        /// Registers the given message service as a singleton, so every resolve of
        /// IMessageWindowService after loading returns that one instance.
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
            // Taken before the factory is replaced, so TearDown can restore it.
            _verbindung = DB.Verbindung;
            // The callback gets each statement's text and parameters and returns the table to
            // answer with, or null for any statement it does not know.
            var fake = new FakeConnection((sql, parameters) =>
            {
                // StartsWith, so the service's statement must begin with exactly this text to get
                // the rows.
                if (sql.StartsWith("SELECT nPlattform, cName, cWaehrung FROM tPlattform WHERE cName LIKE 'Amazon%'"))
                {
                    // Four marketplaces: 51 and 53 in Europe, 60 and 61 in North America.
                    var tabelle = FakeConnection.Row("nPlattform", 51, "cName", "Amazon.de", "cWaehrung", "EUR");
                    tabelle.Rows.Add(53, "Amazon.co.uk", "GBP");
                    tabelle.Rows.Add(60, "Amazon.com", "USD");
                    tabelle.Rows.Add(61, "Amazon.ca", "CAD");
                    return tabelle;
                }
                // User 7 gets nPlattform 61 (Amazon.ca); any other user gets 51 (Amazon.de). The
                // cast needs @kUser to be passed as an int.
                if (sql.StartsWith("SELECT nPlattform FROM dbo.pf_user WHERE kUser"))
                    return FakeConnection.Row("nPlattform", (int)parameters["@kUser"] == 7 ? 61 : 51);
                return null;
            });
            DB.Verbindung = () => fake;
            _messages = Substitute.For<IMessageWindowService>();
            // The core starts before the module is loaded, so the module's registration goes into
            // the container the startup set up.
            WawiKernStartup.Run(0, false);
            DiContainer.Instance.LoadModules(new[] { new TestModule(_messages) });
        }

        [TearDown]
        public void TearDown()
        {
            DB.Verbindung = _verbindung;
            // The program's own messages again for the fixtures after this one (the core starts only once).
            DiContainer.Instance.LoadModules(new[] { new TestModule(new CYLATRO.Wawi.Windows.MessageWindowService()) });
        }

        [Test]
        public void OpenAmazonOrderInSellerCentral_ForAnAccountOnAmazonCa_SaysItCannotBeOpened()
        {
            // With user 7 the fake answers nPlattform 61, a North American marketplace, so the
            // order must not be opened.
            AmazonBestellungsTools.OpenAmazonOrderInSellerCentral("702-1234567-1234567", 7);

            // Received(1) fails if the message was shown zero times or more than once, and the
            // second argument must be false.
            _messages.Received(1).ShowMessage(Arg.Is<string>(text => text.Contains("USA oder Kanada")), false);
        }

        [Test]
        public void GetPlattformsByRegion_GivesTheEuMarketplacesWithTheirCurrency_AndTheFlagOfTheirCountry()
        {
            var service = DiContainer.Instance.GetInstance<IAmazonPlattformService>();

            // Only rows 51 and 53 are expected, in the fake's row order. The USD and CAD rows must
            // fall into the other region.
            var eu = service.GetPlattformsByRegion(AmazonPlattformRegion.EUROPAEISCHE_UNION).ToList();

            Assert.That(eu.Select(p => p.Name + " " + p.Waehrung + " " + p.PlattformKey.kPlattform),
                        Is.EqualTo(new[] { "Amazon.de EUR 51", "Amazon.co.uk GBP 53" }));
            Assert.That(service.GetPlattformsByRegion(AmazonPlattformRegion.NorthAmerica).Select(p => p.Name), Is.EqualTo(new[] { "Amazon.com", "Amazon.ca" }));
            // Key 53 is the Amazon.co.uk row of the fake.
            Assert.That(service.GetCountryBitmapResourceKey(new PlattformKey(53)), Is.EqualTo("eng"));
        }
    }
}
