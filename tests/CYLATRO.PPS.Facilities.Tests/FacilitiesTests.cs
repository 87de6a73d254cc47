using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using CYLATRO.Database;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.PPS.Facilities.Core.Contracts;
using CYLATRO.PPS.Facilities.Persistence;
using CYLATRO.PPS.Facilities.Persistence.Entities;
using CYLATRO.PPS.Facilities.ViewModels;
using CYLATRO.Wawi.Bereiche.Shared.Contracts.Menu;
using CYLATRO.Wawi.ContactManagement.Core.Contracts.Domain.Keys;
using CYLATRO.Wawi.FeatureFlags.Core.Contracts.ApplicationsServices;
using melveFen.WawiKern;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;

namespace CYLATRO.PPS.Facilities.Tests
{
    [TestFixture]
    public class FacilitiesTests
    {
        /// <summary>The database of the test: the producers' repository on a fake connection.</summary>
        private sealed class TestDatenbankModule : ModuleBase
        {
            public override void Configure(ITypeRegistrar typeRegistrar) =>
                typeRegistrar.AddSingleton<IProducerlistRepository>(new ProducerlistRepository(() => Connection));
        }

        private static readonly IDatabaseConnection Connection = Substitute.For<IDatabaseConnection>();

        private static ProducerlistEntity Producer(int kContact, string nummer) =>
            new ProducerlistEntity { ContactKey = new ContactKey(kContact), Nummer = nummer };

        /// <summary>
        /// The core start adds the producers overview to the production area's menu; the client's settings switch its
        /// feature on, but without a valid Plan and Produce licence (the licence server refuses) it cannot run.
        /// </summary>
        [Test]
        public void Start_MenuEntryIsThere_FeatureSwitchedOn_LicenceRefused_CannotRun()
        {
            WawiKernStartup.Run(0, false);

            var menuEntry = DiContainer.Instance.GetInstance<MenuItemCommandModelBase>();

            Assert.AreEqual("Pps_MainArea_ManufactorNode_Title", menuEntry.Title.ToString());
            Assert.IsTrue(DiContainer.Instance.GetInstance<IFeatureFlagService>().IsFeatureActivated(Features.FacilitiesFeatureFlag));
            Assert.IsFalse(menuEntry.CanExecute(null));
        }

        /// <summary>
        /// The overview the menu entry opens reads the producers from SQL Server and shows the columns the entity names.
        /// </summary>
        [Test]
        public async Task Overview_ReadsTheProducers_ColumnsFromTheEntity()
        {
            WawiKernStartup.Run(0, false);
            DiContainer.Instance.LoadModules(new[] { new TestDatenbankModule() });
            Connection.Query<ProducerlistEntity>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>())
                .Returns(new[] { Producer(7, "P-7"), Producer(9, "P-9") });

            var overview = DiContainer.Instance.GetInstance<ProducersOverviewViewModel>();
            await overview.InitializeAsync();

            CollectionAssert.AreEqual(new[] { "P-7", "P-9" }, overview.Producers.Select(p => p.Nummer));
            Connection.Received().Query<ProducerlistEntity>(ProducerlistRepository.SelectSql, null, null);
            var spalten = overview.Columns;
            CollectionAssert.AreEqual(new[] { "Nummer", "Firma", "Name" }, spalten.Take(3).Select(c => c.FieldName));
            Assert.IsFalse(spalten.Any(c => c.FieldName == nameof(ProducerlistEntity.ContactKey)));
            Assert.AreEqual("Kundenliste_Column_Kundennummer", spalten[0].Header);
            Assert.AreEqual(ListSortDirection.Ascending, spalten[0].SortDirection);
            Assert.IsFalse(spalten.Single(c => c.FieldName == "Gesperrt").IsVisible);
        }

        /// <summary>
        /// After the grid reloaded its rows, the producer chosen in it is chosen again among the new rows.
        /// </summary>
        [Test]
        public async Task Reload_KeepsTheChosenProducer()
        {
            var repository = Substitute.For<IProducerlistRepository>();
            repository.GetProducers().Returns(new[] { Producer(7, "P-7"), Producer(9, "P-9") }, new[] { Producer(9, "P-9") });
            var overview = new ProducersOverviewViewModel(repository);
            await overview.InitializeAsync();
            // The grid's selection (its SelectedItem binding).
            overview.SelectedProducer = overview.Producers[1];

            await overview.Refresh();
            Command(overview, "GridRefreshedCommand").Execute(null);

            Assert.AreSame(overview.Producers[0], overview.SelectedProducer);
        }

        private static ICommand Command(object viewModel, string name) =>
            (ICommand)TypeDescriptor.GetProperties(viewModel)[name].GetValue(viewModel);
    }
}
