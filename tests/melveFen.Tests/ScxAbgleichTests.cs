using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Data.Contracts.TransferObjects.CommonSelectors;
using CYLATRO.Database;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Contracts.Windows;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Forms.OnlineshopAbgleich;
using melveFen.Forms.SCX;
using melveFen.WawiKern;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using NSubstitute;
using NUnit.Framework;
using prireTec;
using talteNor.Actions;

namespace melveFen.Tests
{
    /// <summary>
    /// The SCX sync dialog (<see cref="ScxAbgleichController" />, started by its <c>Run</c> as the platform sync starts it) on
    /// the start's container and a faked database: a run syncs the SCX seller shops alone, holds the SCX session, resets the
    /// last event's time and writes its SCX log session; without the right it tells why and starts nothing.
    /// </summary>
    [TestFixture]
    public class ScxAbgleichTests
    {
        private FakeConnection _fake;
        private IDatabaseConnection _sql;
        private Verbindungsstand _stand;
        private Func<string, IDatabaseConnection> _dbFactory;
        private Func<SqlConnection, IDatabaseConnection> _sqlFactory;
        private Func<string, DbConnection> _managerFactory;
        private BenutzerRecht[] _rechte;
        private IMessageWindowService _messages;
        private readonly List<(string Sql, object Werte)> _gesendet = new List<(string, object)>();

        private sealed class TestModule : ModuleBase
        {
            private readonly IMessageWindowService _messages;

            public TestModule(IMessageWindowService messages)
            {
                _messages = messages;
            }

            public override void Configure(ITypeRegistrar typeRegistrar)
            {
                typeRegistrar.AddSingleton(_messages);
            }
        }

        [SetUp]
        public void SetUp()
        {
            _stand = new Verbindungsstand();
            _gesendet.Clear();
            _dbFactory = DB.DatabaseConnectionFactory;
            _sqlFactory = DbConnectionExtensionsType.DatabaseConnectionFactory;
            _managerFactory = DbConnectionManager.ConnectionFactory;
            _rechte = new[] { BenutzerRecht.ScxAbgleich };
            _fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT kRecht FROM dbo.tRechte"))
                {
                    var tabelle = new DataTable();
                    tabelle.Columns.Add("kRecht", typeof(int));
                    foreach (var recht in _rechte)
                        tabelle.Rows.Add((int)recht);
                    return tabelle;
                }
                return null;
            });
            _sql = Substitute.For<IDatabaseConnection>();
            // The shops: one SCX seller, one dbeS shop.
            _sql.Query<ShopEntity>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(new List<ShopEntity>
            {
                new ShopEntity { ShopId = 3, Name = "Seller A", ShopTyp = ShopTyp.SCX },
                new ShopEntity { ShopId = 4, Name = "Webshop", ShopTyp = ShopTyp.DBES }
            });
            _sql.ExecuteScalar<int>(Arg.Is<string>(sql => sql.TrimStart().StartsWith("MERGE dbo.tUniqueSession")), Arg.Do<object>(p => Merke("MERGE", p)), Arg.Any<int?>()).Returns(7);
            _sql.ExecuteScalar<int>(Arg.Is<string>(sql => sql.StartsWith("INSERT INTO Sync.tLogsitzung")), Arg.Do<object>(p => Merke("INSERT INTO Sync.tLogsitzung", p)), Arg.Any<int?>()).Returns(41);
            _sql.ExecuteNonQuery(Arg.Do<string>(_ => { }), Arg.Any<object>(), Arg.Any<int?>()).Returns(call =>
            {
                Merke(call.ArgAt<string>(0), call.ArgAt<object>(1));
                return 1;
            });
            DB.DatabaseConnectionFactory = _ => _sql;
            DbConnectionExtensionsType.DatabaseConnectionFactory = _ => _sql;
            DbConnectionManager.ConnectionFactory = _ => _fake;
            DB.SetupConnection("127.0.0.1,1", "eazybusiness", "sa", "geheim", 1);
            DbConnectionManager.Current.Setup(DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
            DB.Verbindung = () => _fake;
            DB.kAngemeldeterBenutzer = 5;
            Rechte.Instance.ClearRechte();
            _messages = Substitute.For<IMessageWindowService>();
            WawiKernStartup.Run(0, false);
            DiContainer.Instance.LoadModules(new[] { new TestModule(_messages) });
        }

        [TearDown]
        public void TearDown()
        {
            DB.Verbindung = DB.ConnectionFactory;
            DB.DatabaseConnectionFactory = _dbFactory;
            DbConnectionExtensionsType.DatabaseConnectionFactory = _sqlFactory;
            DbConnectionManager.ConnectionFactory = _managerFactory;
            Rechte.Instance.ClearRechte();
            DiContainer.Instance.LoadModules(new[] { new TestModule(new CYLATRO.Wawi.Windows.MessageWindowService()) });
            _stand.Zuruecksetzen();
        }

        private void Merke(string sql, object werte)
        {
            lock (_gesendet)
                _gesendet.Add((sql, werte));
        }

        private List<object> Gesendet(string anfang)
        {
            lock (_gesendet)
                return _gesendet.Where(s => s.Sql.TrimStart().StartsWith(anfang, StringComparison.Ordinal)).Select(s => s.Werte).ToList();
        }

        private static object Wert(object werte, string name) => werte.GetType().GetProperty(name).GetValue(werte);

        /// <summary>Runs the dialog: once shown, starts the sync, waits until its log session is closed, and closes it.</summary>
        private ScxAbgleichForm Abgleichen(Func<bool> fertig)
        {
            ScxAbgleichForm gezeigt = null;
            var zeit = new Timer { Interval = 100 };
            zeit.Tick += (_, _) =>
            {
                var dialog = Application.OpenForms.OfType<ScxAbgleichForm>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                if (gezeigt == null)
                {
                    gezeigt = dialog;
                    ((BaseAction)dialog.StartAction).Fire();
                    return;
                }
                if (fertig())
                {
                    zeit.Stop();
                    ((BaseAction)dialog.CloseAction).Fire();
                }
            };
            zeit.Start();
            try
            {
                ScxAbgleichController.Run();
            }
            finally
            {
                zeit.Dispose();
            }
            return gezeigt;
        }

        [Test]
        public void Run_SyncsTheScxSellersAlone_InTheScxSession_AfterResettingTheLastEvent_AndLogsTheRunAsAnScxSession()
        {
            var dialog = Abgleichen(() => Gesendet("UPDATE Sync.tLogsitzung").Any());

            Assert.That(dialog, Is.Not.Null);
            // Only the SCX seller is offered and synced; it ends as done.
            var seller = dialog.DataSource.SellerUserDataSource.GetData().Single();
            Assert.That(seller.Id, Is.EqualTo(3));
            Assert.That(seller.AbgleichStatus, Is.EqualTo(OnlineshopAbgleichStatus.Abgeschlossen));
            // The run held the database-wide SCX session and gave it back.
            var sitzung = ((SqlParameter[])Gesendet("MERGE").Single()).ToDictionary(p => p.ParameterName, p => p.Value);
            Assert.That(sitzung["@cContext"], Is.EqualTo("ScxAbgleich"));
            Assert.That(Gesendet("DELETE FROM dbo.tUniqueSession"), Has.Count.EqualTo(1));
            // Before the run, the last SCX event's time is forgotten, so all events SCX holds are asked for.
            Assert.That(_fake.Sent("DELETE FROM dbo.tOptions WHERE cKey = @cKey").Single().Values, Has.Member("ScxLastEventTimestamp"));
            // The run's log is a session of kind SCX (8) for the logged-in user; the seller's entries carry its shop; it ends successful.
            var logsitzung = Gesendet("INSERT INTO Sync.tLogsitzung").Single();
            Assert.That(Wert(logsitzung, "nTyp"), Is.EqualTo(8));
            Assert.That(Wert(logsitzung, "kBenutzer"), Is.EqualTo(5));
            var eintraege = Gesendet("INSERT INTO SCX.tLogeintrag");
            Assert.That(eintraege.Select(e => Wert(e, "kLogsitzung")).Distinct(), Is.EqualTo(new object[] { 41 }));
            Assert.That(eintraege.Where(e => (string)Wert(e, "cMeldung") == "Starte Abgleich: Seller A").Select(e => Wert(e, "kShop")), Is.EqualTo(new object[] { 0 }));
            Assert.That(eintraege.Where(e => (string)Wert(e, "cMeldung") == "Abgleich abgeschlossen").Select(e => Wert(e, "kShop")), Has.Member(3));
            var ende = Gesendet("UPDATE Sync.tLogsitzung").Single();
            Assert.That(Wert(ende, "nStatus"), Is.EqualTo(16));
            _messages.DidNotReceiveWithAnyArgs().ShowMessage(default(string), default(bool));
        }

        [Test]
        public void Run_WithoutTheScxSyncRight_SaysWhy_AndStartsNoSessionAndNoLog()
        {
            _rechte = new BenutzerRecht[0];

            Abgleichen(() => true);

            _messages.Received(1).ShowMessage("Ihnen fehlt das Recht, den SCX-Abgleich zu starten.", false);
            Assert.That(Gesendet("MERGE"), Is.Empty);
            Assert.That(Gesendet("INSERT INTO Sync.tLogsitzung"), Is.Empty);
            Assert.That(_fake.Sent("DELETE FROM dbo.tOptions"), Is.Empty);
        }
    }
}
