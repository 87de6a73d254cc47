/*
 * Drives the offer-mapping module through the container: the dialog's list, search, change
 * notifications, batched delete and close. SetUp swaps the static
 * MappingRepository.ConnectionFactory for one that returns a substitute connection, so queries get
 * canned rows and deletes are recorded. The first test puts the real factory back and intercepts
 * one level lower, at DbConnectionManager, to see which database is read. These factories are
 * static, so each one is saved first and restored in TearDown or finally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Amazon.Angebotsmapping.Contracts.UI;
using CYLATRO.Wawi.Amazon.Angebotsmapping.Domain;
using CYLATRO.Wawi.Amazon.Angebotsmapping.Repository;
using CYLATRO.Wawi.Amazon.Angebotsmapping.UI;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.Windows.Dialoge;
using melveFen.WawiKern;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;

namespace CYLATRO.Wawi.Amazon.Angebotsmapping.Tests
{
    /// <summary>
    /// The offer-mapping dialog as the program joins it: the core start loads its module, the container builds the
    /// dialog around its list, which it reads from the database the program is logged in to, and the dialog window
    /// service shows it.
    /// </summary>
    [TestFixture]
    public class AngebotsmappingModuleTests
    {
        /// <summary>
        /// Registers the message-box substitute, so the delete confirmation resolves to it; only
        /// the delete test loads this module.
        /// </summary>
        private sealed class TestModule : ModuleBase
        {
            public override void Configure(ITypeRegistrar typeRegistrar) =>
                typeRegistrar.AddSingleton(Nachfrage);
        }

        /// <summary>
        /// Static so the nested module can reach it; because it is shared, a return value set in
        /// one test stays set for later ones.
        /// </summary>
        private static readonly IMessageWindowService Nachfrage = Substitute.For<IMessageWindowService>();

        private Func<IDatabaseConnection> _factory;
        private IDatabaseConnection _connection;

        [SetUp]
        public void SetUp()
        {
            WawiKernStartup.Run(0, false);
            // The original factory is kept so TearDown can restore it; without that, the lambda
            // would stay in place for any later test using the repository.
            _factory = MappingRepository.ConnectionFactory;
            _connection = Substitute.For<IDatabaseConnection>();
            MappingRepository.ConnectionFactory = () => _connection;
        }

        [TearDown]
        public void TearDown()
        {
            MappingRepository.ConnectionFactory = _factory;
        }

        /// <summary>
        /// Builds a row as the repository would return it; UserId is fixed at 3, which the delete
        /// test later expects among its parameters.
        /// </summary>
        private static MappingAggregate Mapping(int artikel, string sku, string artikelName = null, string benutzer = null) =>
            new MappingAggregate { ArticleId = artikel, AmazonSku = sku, UserId = 3, ArticleName = artikelName, UserName = benutzer };

        [Test]
        public void Start_DialogReadsTheMappingsFromTheLoggedInDatabase()
        {
            // Undoes the SetUp swap so the repository takes its normal connection path, which this
            // test intercepts at the connection manager instead.
            MappingRepository.ConnectionFactory = _factory;
            // Taken before SetupConnection and reset in finally, so the login done here does not
            // carry over into other tests.
            var stand = new melveFen.Tests.Verbindungsstand();
            var verbindungen = DbConnectionManager.ConnectionFactory;
            var fake = new drariLin.Tests.FakeConnection((sql, p) => drariLin.Tests.FakeConnection.Row(
                "kArtikel", 5, "cArtNr", "A-5", "cSellerSKU", "AMZ-5", "kUser", 3, "articleName", "Tasse", "userName", "Anna"));
            string datenbank = null;
            // Records the InitialCatalog of each connection string the manager is asked for, which
            // shows that the catalog named at login is the one queried.
            DbConnectionManager.ConnectionFactory = connectionString =>
            {
                datenbank = new SqlConnectionStringBuilder(connectionString).InitialCatalog;
                return fake;
            };
            try
            {
                prireTec.DB.SetupConnection("srv", "Mandant2", "sa", "x", 1, 0);

                var dialog = DiContainer.Instance.GetInstance<IAngebotsmappingDialogController>();

                // The list is read through the dialog window's Content, so the rows are checked as
                // the window would show them.
                var zeilen = ((AngebotsmappingViewModel)new DialogWindowViewModel(dialog).Content).MappingListViewModel.DataSource;
                Assert.AreEqual(new[] { "5 A-5 AMZ-5 Tasse Anna" }, zeilen.Select(z => $"{z.MappingAggregate.ArticleId} {z.Sku} {z.AmazonSku} {z.ArticleName} {z.UserName}").ToArray());
                Assert.AreEqual("Mandant2", datenbank);
                // At first the mappings whose SKU no offer holds.
                StringAssert.Contains("WHERE pf_amazon_angebot_mapping.cSellerSKU NOT IN (", fake.Statements.Single().Key);
            }
            finally
            {
                DbConnectionManager.ConnectionFactory = verbindungen;
                stand.Zuruecksetzen();
            }
        }

        [Test]
        public void Search_IgnoresCase_FieldsWithoutValueMatchNothing()
        {
            // Two rows: the first matches only by its SKU text and has no article or user name;
            // the second has both names.
            _connection.Query<MappingAggregate>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>())
                .Returns(new[] { Mapping(1, "AMZ-Tasse"), Mapping(2, "B-2", "Teller", "Anna") });
            var controller = DiContainer.Instance.GetInstance<AngebotsmappingController>();

            // Search ignores case: lower-case tasse matches the SKU AMZ-Tasse.
            controller.ViewModel.SearchBox = "tasse";
            CollectionAssert.AreEqual(new[] { "AMZ-Tasse" }, controller.ViewModel.MappingListViewModel.DataSource.Select(vm => vm.AmazonSku));

            // Upper-case ANNA matches only the second row's user name; the first row's null names
            // match nothing instead of throwing.
            controller.ViewModel.SearchBox = "ANNA";
            CollectionAssert.AreEqual(new[] { "B-2" }, controller.ViewModel.MappingListViewModel.DataSource.Select(vm => vm.AmazonSku));

            controller.ViewModel.SearchBox = "";
            Assert.AreEqual(2, controller.ViewModel.MappingListViewModel.DataSource.Count());
            // The article key is the mapping's own, not that of the joined article, which may be gone.
            _connection.Received().Query<MappingAggregate>(Arg.Is<string>(sql => sql.Contains("SELECT pf_amazon_angebot_mapping.kArtikel,")), Arg.Any<object>(), Arg.Any<int?>());
        }

        [Test]
        public void ShowUnmappedAndSearch_AnnounceTheNewValue()
        {
            var viewModel = DiContainer.Instance.GetInstance<AngebotsmappingController>().ViewModel;
            var gelesen = new List<string>();
            // Each notification records the current value of the property it names, so the
            // assertion also proves that the new value is set before the event is raised.
            viewModel.PropertyChanged += (s, e) => gelesen.Add(e.PropertyName == nameof(viewModel.ShowUnmapped) ? viewModel.ShowUnmapped.ToString() : viewModel.SearchBox);

            viewModel.ShowUnmapped = false;
            viewModel.SearchBox = "tasse";

            CollectionAssert.AreEqual(new[] { "False", "tasse" }, gelesen);
        }

        [Test]
        public void Dialog_DeleteAsksThenDeletesTheSelectionIn200RowBatches_StaysOpen_CloseClosesIt()
        {
            DiContainer.Instance.LoadModules(new[] { new TestModule() });
            Nachfrage.ShowMessage(Arg.Any<string>(), Arg.Any<string>(), MessageBoxButton.YesNo).Returns(DialogResult.Yes);
            // 201 rows, one more than a batch of 200, so the delete must issue one full batch and
            // a second batch with a single row.
            _connection.Query<MappingAggregate>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>())
                .Returns(Enumerable.Range(1, 201).Select(i => Mapping(i, "SKU" + i)).ToList());
            var dialog = DiContainer.Instance.GetInstance<IAngebotsmappingDialogController>();
            var fenster = new DialogWindowViewModel(dialog);
            var liste = ((AngebotsmappingViewModel)fenster.Content).MappingListViewModel;
            foreach (var zeile in liste.DataSource)
            {
                liste.SelectedItems.Add(zeile);
            }

            fenster.Press(fenster.Commands.Single(c => c.IsDefault));

            Assert.IsFalse(fenster.IsClosed);
            var loeschen = _connection.ReceivedCalls().Where(c => c.GetMethodInfo().Name == "ExecuteNonQuery").Select(c => c.GetArguments()).ToList();
            Assert.AreEqual(2, loeschen.Count);
            // The first batch has 200 rows with three parameters each (article, SKU and user),
            // which makes 600.
            Assert.AreEqual(600, ((IEnumerable<SqlParameter>)loeschen[0][1]).Count());
            // The second batch holds only row 201, with parameters numbered 1. Line endings are
            // normalized to CRLF, so the comparison does not depend on how the SQL text was
            // written.
            Assert.AreEqual(
                "\r\nDELETE FROM dbo.pf_amazon_angebot_mapping\r\nWHERE (pf_amazon_angebot_mapping.kArtikel = @articleId1 AND pf_amazon_angebot_mapping.cSellerSKU = @sku1 AND pf_amazon_angebot_mapping.kUser = @userId1)",
                ((string)loeschen[1][0]).Replace("\r", "").Replace("\n", "\r\n"));
            CollectionAssert.AreEqual(
                new object[] { "articleId1", 201, "sku1", "SKU201", "userId1", 3 },
                ((IEnumerable<SqlParameter>)loeschen[1][1]).SelectMany(p => new[] { p.ParameterName, p.Value }));
            Assert.AreEqual(0, liste.DataSource.Count());

            // The last command is the close; pressing it closes the window and makes that command
            // the window's Result.
            fenster.Press(fenster.Commands.Last());

            Assert.IsTrue(fenster.IsClosed);
            Assert.AreSame(fenster.Commands.Last(), fenster.Result);
        }
    }
}
