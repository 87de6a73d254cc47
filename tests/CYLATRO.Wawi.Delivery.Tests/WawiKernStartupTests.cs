/*
 * Checks that after the core start, the freight-shipment save and delete commands sent through the
 * container's command mediator reach a FreightShipmentRepository and run an INSERT and a DELETE on
 * dbo.tVersandArtSpedition. The nested module registers that repository on an NSubstitute
 * connection. Run is called first, then the module is loaded into the same DiContainer.Instance,
 * and the mediator is resolved only after that.
 */
using System.Threading.Tasks;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Framework.CQRS.Commands.Abstractions;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Delivery.Core.Contracts.FreightShipment;
using CYLATRO.Wawi.Delivery.Core.Contracts.FreightShipment.Commands;
using CYLATRO.Wawi.Delivery.Core.FreightShipment;
using CYLATRO.Wawi.Delivery.Core.FreightShipment.Models;
using CYLATRO.Wawi.Kundenverwaltung.Contracts.AppState;
using melveFen.WawiKern;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;

namespace CYLATRO.Wawi.Delivery.Tests
{
    /// <summary>
    /// The freight-shipment settings as the program joins them: the core start loads the modules into the
    /// desktop container, whose command mediator hands the commands to the handlers.
    /// </summary>
    [TestFixture]
    public class WawiKernStartupTests
    {
        /// <summary>The database of the test: the repository on a fake connection.</summary>
        private sealed class TestDatenbankModule : ModuleBase
        {
            /// <summary>
            /// The connection the repository's factory returns; the test later checks this same
            /// substitute for received calls.
            /// </summary>
            private readonly IDatabaseConnection _connection;

            public TestDatenbankModule(IDatabaseConnection connection) => _connection = connection;

            /// <summary>
            /// Registers one repository instance as a singleton; its factory returns the captured
            /// connection on every call, so all SQL the repository runs lands on the substitute.
            /// </summary>
            public override void Configure(ITypeRegistrar typeRegistrar) =>
                typeRegistrar.AddSingleton<IFreightShipmentRepository>(new FreightShipmentRepository(() => _connection));
        }

        [Test]
        public async Task Run_LoadsTheModules_FreightCommandsReachTheRepository()
        {
            // The resolvable app-state manager below shows that this start has filled
            // DiContainer.Instance.
            WawiKernStartup.Run(0, false);

            Assert.IsTrue(DiContainer.Instance.TryGetInstance<IAppStateManager>(out _));
            var connection = Substitute.For<IDatabaseConnection>();
            // Adds the test repository on top of what the start registered.
            DiContainer.Instance.LoadModules(new[] { new TestDatenbankModule(connection) });
            var mediator = DiContainer.Instance.GetInstance<ICommandsMediator>();

            // Both commands use VersandartKey(3), and the mediator's RunAsync must report true for
            // each.
            Assert.IsTrue(await mediator.RunAsync(new SaveFreightShipmentConfigCommand(new VersandartKey(3), new FreightShipmentConfig { Note = "Hinweis" })));
            Assert.IsTrue(await mediator.RunAsync(new DeleteFreightShipmentConfigCommand(new VersandartKey(3))));

            // Only the start of the SQL text is checked; the parameter object and the int?
            // argument match anything.
            connection.Received().ExecuteNonQuery(Arg.Is<string>(s => s.StartsWith("INSERT INTO dbo.tVersandArtSpedition")), Arg.Any<object>(), Arg.Any<int?>());
            connection.Received().ExecuteNonQuery(Arg.Is<string>(s => s.StartsWith("DELETE FROM dbo.tVersandArtSpedition")), Arg.Any<object>(), Arg.Any<int?>());
        }
    }
}
