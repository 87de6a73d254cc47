/*
 * Runs the freight-shipment settings through the real DeliveryModule registrations. Each test
 * builds a provider from the module plus a FreightShipmentRepository over a substituted
 * IDatabaseConnection. It sends a command or query through ICommandsMediator or IQueriesMediator
 * and then inspects the SQL and the parameter objects the substitute received. StoredRows sets
 * what the lookup query returns, which decides between INSERT and UPDATE on save and between
 * stored and new settings on get.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Framework.CQRS.Commands.Abstractions;
using CYLATRO.Framework.CQRS.Queries.Abstractions;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Delivery.Core.Contracts.FreightShipment;
using CYLATRO.Wawi.Delivery.Core.Contracts.FreightShipment.Commands;
using CYLATRO.Wawi.Delivery.Core.Contracts.FreightShipment.Queries;
using CYLATRO.Wawi.Delivery.Core.FreightShipment;
using CYLATRO.Wawi.Delivery.Core.FreightShipment.Models;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;

namespace CYLATRO.Wawi.Delivery.Tests
{
    /// <summary>
    /// The freight-shipment settings as VersandartenEdit runs them: commands and query through the
    /// mediators, the handlers that DeliveryModule registers and the repository on a fake
    /// IDatabaseConnection.
    /// </summary>
    [TestFixture]
    public class FreightShipmentConfigTests
    {
        private IDatabaseConnection _connection;
        private ServiceProvider _provider;

        [SetUp]
        public void SetUp()
        {
            // A new substitute for each test, so ReceivedCalls holds only that test's calls.
            _connection = Substitute.For<IDatabaseConnection>();
            var registrar = new TypeRegistrar();
            new DeliveryModule().Configure(registrar);
            // The factory hands out the same substitute every time, so every call the repository
            // makes lands on it.
            registrar.AddSingleton<IFreightShipmentRepository>(new FreightShipmentRepository(() => _connection));
            _provider = registrar.BuildServiceProvider();
        }

        [TearDown]
        public void TearDown() => _provider.Dispose();

        /// <summary>
        /// Every Query&lt;FreightShipmentConfig&gt; returns these rows, whatever the SQL. With no
        /// rows, the repository finds nothing stored.
        /// </summary>
        private void StoredRows(params FreightShipmentConfig[] rows) =>
            _connection.Query<FreightShipmentConfig>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(rows);

        private static object Param(object parameters, string name) => parameters.GetType().GetProperty(name).GetValue(parameters);

        /// <summary>
        /// Single makes the test fail unless exactly one ExecuteNonQuery ran. Argument 0 is the SQL
        /// and argument 1 is the parameter object.
        /// </summary>
        private (string Sql, object Parameters) Executed()
        {
            var call = _connection.ReceivedCalls().Single(c => c.GetMethodInfo().Name == nameof(IDatabaseConnection.ExecuteNonQuery));
            return ((string)call.GetArguments()[0], call.GetArguments()[1]);
        }

        [Test]
        public async Task Save_NothingStored_InsertsTheValuesUnderTheShippingMethod()
        {
            StoredRows();
            var config = new FreightShipmentConfig { Note = "Hinweis", Product = "Stückgut", AdditionalServices = "Avis" };

            var result = await _provider.GetRequiredService<ICommandsMediator>().RunAsync(new SaveFreightShipmentConfigCommand(new VersandartKey(7), config));

            var (sql, parameters) = Executed();
            Assert.IsTrue(result);
            StringAssert.StartsWith("INSERT INTO dbo.tVersandArtSpedition", sql);
            // The 7 from VersandartKey(7) is passed as kVersandArt, with the three texts as
            // cHinweis, cProdukt and cZusatzleistungen.
            Assert.AreEqual(7, Param(parameters, "kVersandArt"));
            Assert.AreEqual("Hinweis", Param(parameters, "cHinweis"));
            Assert.AreEqual("Stückgut", Param(parameters, "cProdukt"));
            Assert.AreEqual("Avis", Param(parameters, "cZusatzleistungen"));
            // The one substitute is disposed twice, so both the lookup and the insert release
            // their connection.
            _connection.Received(2).Dispose();
        }

        [Test]
        public async Task Save_AlreadyStored_UpdatesTheRow()
        {
            // With one row stored, save updates that row instead of inserting a new one.
            StoredRows(new FreightShipmentConfig { Note = "alt" });

            await _provider.GetRequiredService<ICommandsMediator>().RunAsync(new SaveFreightShipmentConfigCommand(new VersandartKey(7), new FreightShipmentConfig { Note = "neu" }));

            var (sql, parameters) = Executed();
            StringAssert.StartsWith("UPDATE dbo.tVersandArtSpedition", sql);
            Assert.AreEqual("neu", Param(parameters, "cHinweis"));
        }

        [Test]
        public async Task Delete_DeletesTheRowOfTheShippingMethod()
        {
            var result = await _provider.GetRequiredService<ICommandsMediator>().RunAsync(new DeleteFreightShipmentConfigCommand(new VersandartKey(7)));

            var (sql, parameters) = Executed();
            Assert.IsTrue(result);
            StringAssert.StartsWith("DELETE FROM dbo.tVersandArtSpedition", sql);
            Assert.AreEqual(7, Param(parameters, "kVersandArt"));
        }

        [Test]
        public async Task Get_Stored_ReturnsTheStoredValues()
        {
            StoredRows(new FreightShipmentConfig { Note = "Hinweis", Product = "Stückgut", AdditionalServices = "Avis" });

            var config = await _provider.GetRequiredService<IQueriesMediator>().QueryAsync(new GetFreightShipmentConfigQuery(new VersandartKey(7)));

            Assert.IsFalse(config.IsNew);
            // The stored row has no shipping method set, yet the result carries the 7 from the
            // query.
            Assert.AreEqual(7, config.ShippingMethodId.kVersandart);
            Assert.AreEqual(new[] { "Hinweis", "Stückgut", "Avis" }, new[] { config.Note, config.Product, config.AdditionalServices });
            // The lookup passes 7 as kVersandArt.
            _connection.Received().Query<FreightShipmentConfig>(Arg.Any<string>(), Arg.Is<object>(p => (int)Param(p, "kVersandArt") == 7), Arg.Any<int?>());
        }

        [Test]
        public async Task Get_NothingStored_ReturnsNewEmptySettings()
        {
            StoredRows();

            var config = await _provider.GetRequiredService<IQueriesMediator>().QueryAsync(new GetFreightShipmentConfigQuery(new VersandartKey(7)));

            Assert.IsTrue(config.IsNew);
            // Settings for a shipping method with nothing stored have no value in any of their
            // three texts.
            Assert.IsFalse(config.HasAnyValue());
        }

        [Test]
        public async Task Repository_GivenConnection_RunsOnItAndLeavesItOpen()
        {
            // This factory throws, so opening a connection of its own would fail the test.
            // DeleteAsync must run on the given connection and leave disposing it to the caller.
            var given = Substitute.For<IDatabaseConnection>();

            await new FreightShipmentRepository(() => throw new InvalidOperationException("no own connection")).DeleteAsync(new VersandartKey(7), given);

            given.Received().ExecuteNonQuery(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>());
            given.DidNotReceive().Dispose();
        }

        /// <summary>
        /// Null, empty and whitespace-only texts all count as absent. " x" contains a non-blank
        /// character, and one such text is enough for true.
        /// </summary>
        [TestCase(null, "", "  ", false)]
        [TestCase(null, " x", null, true)]
        public void HasAnyValue_BlankTextsCountAsAbsent(string note, string product, string services, bool expected)
        {
            Assert.AreEqual(expected, new FreightShipmentConfig { Note = note, Product = product, AdditionalServices = services }.HasAnyValue());
        }
    }
}
