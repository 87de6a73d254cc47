/*
 * Tests ArtikelService.GetAllowedArtikelActions over a substituted IArtikelDataGateway. The
 * service reads the type data for the key from the gateway, turns it into ArtikelTypFlag bits on
 * the returned resolver, and the resolver's rule methods, such as CanCreateVarkombi and
 * CanExecutePlusBuchung, read those bits. SetUp builds the service by reflection for each test, so
 * every test has its own gateway substitute.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using CYLATRO.Data.Contracts.Gateways.Artikel;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Artikel;
using CYLATRO.Domain.Contracts.Services.Artikel;
using CYLATRO.Domain.Contracts.Services.CommonSelectors;
using CYLATRO.Domain.Contracts.Services.Shop;
using CYLATRO.Domain.Wawi;
using NSubstitute;
using NUnit.Framework;

namespace CYLATRO.B2BNetzwerk.Tests
{
    [TestFixture]
    public class ArtikelAllowedActionsTests
    {
        /// <summary>
        /// Substitute whose answers each test sets up before asking the service.
        /// </summary>
        private IArtikelDataGateway _gateway;
        private IArtikelService _service;

        [SetUp]
        public void SetUp()
        {
            _gateway = Substitute.For<IArtikelDataGateway>();
            // The service is internal to the domain assembly; the host creates it the same way.
            var type = typeof(WawiDomainStartup).Assembly.GetType("CYLATRO.Domain.Wawi.Services.Artikel.ArtikelService");
            // The binding flags include NonPublic so a non-public constructor is found; the
            // arguments must be given in the constructor's order, with the selector and shop
            // services as bare substitutes.
            _service = (IArtikelService)Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                new object[] { _gateway, Substitute.For<ICommonSelectorService>(), Substitute.For<IShopService>() }, null);
        }

        [Test]
        public void GetAllowedArtikelActions_SetsTheTypeFlagsThatTheRulesRead()
        {
            var key = new ArtikelKey(5);
            // Arg.Any makes the gateway answer whatever list of keys the service asks for, with
            // one record for the key.
            _gateway.GetMultipleArtikelTypData(Arg.Any<List<ArtikelKey>>()).Returns(new[]
            {
                new ArtikelInfoDto { ArtikelKey = key, IstStueckliste = true, IstVarkombiKind = true, Lagerbestand = 3, IstLagerArtikel = true }
            });

            var resolver = _service.GetAllowedArtikelActions(key);

            // IstStueckliste gives Stueckliste, IstVarkombiKind gives VarkombiKind and a
            // Lagerbestand of 3 gives MitLagerbestand; IstLagerArtikel adds no flag of its own
            // here.
            Assert.That(resolver.ArtikelTyp, Is.EqualTo(ArtikelTypFlag.Stueckliste | ArtikelTypFlag.VarkombiKind | ArtikelTypFlag.MitLagerbestand));
            // 2 | 64 | 128 = 194, which pins the numeric values of the three flags.
            Assert.That((int)resolver.ArtikelTyp, Is.EqualTo(2 | 64 | 128));
        }

        [Test]
        public void CanCreateVarkombi_ReportsEveryReasonAtOnce()
        {
            var key = new ArtikelKey(5);
            _gateway.GetMultipleArtikelTypData(Arg.Any<List<ArtikelKey>>()).Returns(new[]
            {
                new ArtikelInfoDto { ArtikelKey = key, IstStueckliste = true, IstVarkombiKind = true }
            });
            var handler = Substitute.For<IArtikelAllowedActionsNotificationHandler>();

            // The handler collects every reason the rule finds against creating a Varkombi.
            var allowed = _service.GetAllowedArtikelActions(key).CanCreateVarkombi(handler);

            Assert.That(allowed, Is.False);
            // Each reason is reported exactly once, and both are reported, so the rule does not
            // stop at the first one that fails.
            handler.Received(1).IstStueckliste();
            handler.Received(1).IstVarkombiKind();
            // No order positions were set up, so that reason must not be reported.
            handler.DidNotReceive().ExistierenAuftragsPositionen();
        }

        [Test]
        public void GetAllowedArtikelActions_NewArtikelIsNotAskedForAndAllowsNoBooking()
        {
            // Key 0 stands for an article that has not been saved yet.
            var resolver = _service.GetAllowedArtikelActions(new ArtikelKey(0));

            // No gateway call at all, with any arguments; the null is only the argument
            // placeholder.
            _gateway.DidNotReceiveWithAnyArgs().GetMultipleArtikelTypData(null);
            Assert.That(resolver.ArtikelTyp, Is.EqualTo(ArtikelTypFlag.None));
            // With no flags the resolver refuses a plus booking.
            Assert.That(resolver.CanExecutePlusBuchung(), Is.False);
        }
    }
}
