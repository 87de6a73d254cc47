/*
 * Starts the desktop core once for the fixture and adds a module whose connection factory hands
 * out one static fake. Real controllers are then resolved from the container. Every query the
 * screens and lists send reaches that fake, so each test first sets what it returns and afterwards
 * checks the exact SQL and parameters it received. The accounts test tells a first load from a
 * reload by two consecutive results; the list test reads a saved column layout and writes it back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Steuer;
using CYLATRO.Database;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.ListView.Contracts.TableListView;
using CYLATRO.Wawi.ListView.TableListView;
using CYLATRO.Wawi.SammelkontenVerwaltung.Presentation;
using melveFen.WawiKern;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using NSubstitute;
using NUnit.Framework;
using prireTec;

namespace CYLATRO.Wawi.Tests
{
    /// <summary>
    /// The framework's services and the collective accounts screen as the core start joins them, on a fake connection
    /// to the database.
    /// </summary>
    [TestFixture]
    public class WawiKernStartupTests
    {
        /// <summary>
        /// Registers, as a singleton, a connection factory that returns the static fake, so every
        /// component asking for a connection gets the same substitute.
        /// </summary>
        private sealed class TestDatenbankModule : ModuleBase
        {
            public override void Configure(ITypeRegistrar typeRegistrar) =>
                typeRegistrar.AddSingleton<Func<IDatabaseConnection>>(() => Connection);
        }

        private static readonly IDatabaseConnection Connection = Substitute.For<IDatabaseConnection>();

        /// <summary>
        /// Row type for the list test; its three properties with their column attributes are what
        /// the saved layout is matched against.
        /// </summary>
        public class Zeile
        {
            [TableListViewColumn(true, false, 1, 100)]
            public string Nummer { get; set; }

            [TableListViewColumn(true, false, 2, 200)]
            public string Name { get; set; }

            [TableListViewColumn(false, false, 3, 80)]
            public string Ort { get; set; }
        }

        [OneTimeSetUp]
        public void Start()
        {
            WawiKernStartup.Run(0, false);
            // The test module is loaded after the core start, so its connection factory joins the
            // services the start registered.
            DiContainer.Instance.LoadModules(new[] { new TestDatenbankModule() });
        }

        private melveFen.Tests.Verbindungsstand _stand;

        [SetUp]
        public void SetUp() => _stand = new melveFen.Tests.Verbindungsstand();

        [TearDown]
        public void TearDown() => _stand.Zuruecksetzen();

        [Test]
        public void Sammelkonten_TheScreenListsTheAccountsOfTheDatabase_LoadReadsThemAnew()
        {
            // The first query returns one account and every later one the two-account result, so
            // Initialize and the reload command see different data.
            Connection.Query<SteuerSammelkontenVerwaltungDto>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>())
                .Returns(new[] { new SteuerSammelkontenVerwaltungDto { cName = "Inland", cKonto = "10000" } },
                    new[] { new SteuerSammelkontenVerwaltungDto { cName = "EU", cKonto = "10001" }, new SteuerSammelkontenVerwaltungDto { cName = "Inland", cKonto = "10000" } });
            var controller = DiContainer.Instance.GetInstance<SammelkontenVerwaltungController>();

            controller.Initialize();
            CollectionAssert.AreEqual(new[] { "Inland/10000" }, controller.ViewModel.ListViewModel.DataSource.Select(k => k.Name + "/" + k.Konto));

            // The reload replaces the list rather than adding to it: two rows are expected
            // afterwards, not three.
            controller.ViewModel.Commands.LoadSammelkontenCommand.Execute(null);
            CollectionAssert.AreEqual(new[] { "EU", "Inland" }, controller.ViewModel.ListViewModel.DataSource.Select(k => k.Name));
            // Checks the exact SQL text, with null for both other arguments.
            Connection.Received().Query<SteuerSammelkontenVerwaltungDto>("SELECT kSteuerSammelkonto, cName, cKonto FROM dbo.tSteuerSammelkonto ORDER BY cName", null, null);
        }

        [Test]
        public async Task TableList_ArrangesTheColumnsAsTheUserSavedThem_SavesThemForTheUser()
        {
            DB.kAngemeldeterBenutzer = 4;
            // The saved layout puts Name first at width 300, hides Nummer with index 5, and names
            // Weg, which Zeile lacks.
            Connection.Query<string>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>())
                .Returns(new[] { "[{\"PropertyName\":\"Name\",\"IsVisible\":true,\"SortIndex\":0,\"Width\":300},{\"PropertyName\":\"Nummer\",\"IsVisible\":false,\"SortIndex\":5,\"Width\":100},{\"PropertyName\":\"Weg\",\"SortIndex\":1}]" });
            var liste = DiContainer.Instance.GetInstance<ITableListViewController<Zeile>>();

            await liste.LoadListViewLayoutForCurrentUserAsync(new ListViewLayoutKey("Test_Zeilen", "Zeilen"));

            var spalten = ((TableListViewModel<Zeile>)liste.ViewModel).Columns;
            // Name has index 0 and goes first, Nummer with 5 goes last, and Ort has no saved entry
            // and lands between; Weg matches no property and is dropped.
            CollectionAssert.AreEqual(new[] { "Name", "Ort", "Nummer" }, spalten.Select(c => c.PropertyName));
            Assert.AreEqual(300, spalten[0].Width);
            Assert.IsFalse(spalten[2].IsVisible);
            // The anonymous parameter object is compared through its JSON, which must carry the
            // logged-in user 4 and the first part of the layout key.
            Connection.Received().Query<string>("SELECT cWert FROM dbo.tUserLayout WHERE kBenutzer = @kBenutzer AND cName = @cName",
                Arg.Is<object>(p => JsonConvert.SerializeObject(p) == "{\"kBenutzer\":4,\"cName\":\"Test_Zeilen\"}"), null);

            await liste.SaveListViewLayoutForCurrentUserAsync();

            // Single requires exactly one ExecuteNonQuery call; its first argument is the SQL and
            // its second the parameter object.
            var gespeichert = Connection.ReceivedCalls().Single(c => c.GetMethodInfo().Name == "ExecuteNonQuery").GetArguments();
            StringAssert.StartsWith("UPDATE dbo.tUserLayout SET cWert = @cWert WHERE kBenutzer = @kBenutzer AND cName = @cName;", (string)gespeichert[0]);
            // The parameters go through JSON into a dictionary, where Json.NET reads whole numbers
            // as long, hence 4L.
            var werte = JsonConvert.DeserializeObject<Dictionary<string, object>>(JsonConvert.SerializeObject(gespeichert[1]));
            Assert.AreEqual(4L, werte["kBenutzer"]);
            // The written JSON carries IsStickyColumn, which the loaded text lacked, so saving
            // writes that field even when it was never read.
            StringAssert.StartsWith("[{\"PropertyName\":\"Name\",\"IsVisible\":true,\"IsStickyColumn\":false,\"SortIndex\":0,\"Width\":300}", (string)werte["cWert"]);
        }
    }
}
