/*
 * Checks order editing as the sales module reaches it through the container started by
 * WawiKernStartup. Every SQL statement goes to a FakeConnection, which records it with its
 * parameters and answers from a lambda keyed on the statement's opening text. Only one direct
 * query is made through a substituted IDatabaseConnection. SetUp swaps in these connections, logs
 * in user 5 and starts the core. It then clears the recorded statements, so each test asserts only
 * on what its own calls sent. TearDown puts back the original connection factories and rights.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Database;
using CYLATRO.Infrastructure.Ioc;
using Microsoft.Extensions.DependencyInjection;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.UserManagement.Contracts;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Dialoge;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Auftragssplit;
using melveFen.Classes.Rechteverwaltung;
using melveFen.WawiKern;
using NSubstitute;
using NUnit.Framework;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Tests
{
    /// <summary>
    /// What the sales actions edit an order with, through the start's container: the order's edit session under the
    /// logged-in user's name (held by one workstation at a time), the user's rights, the orders' colour, and splitting an order's open quantity
    /// off into a new order.
    /// </summary>
    [TestFixture]
    public class AuftragBearbeitenTests
    {
        /// <summary>
        /// Records every statement with its parameters and returns whatever the lambda built in
        /// SetUp gives for it.
        /// </summary>
        private FakeConnection _fake;
        private Verbindungsstand _stand;
        private Func<string, IDatabaseConnection> _dbFactory;
        private IDatabaseConnection _verbindung;
        /// <summary>
        /// The key the session MERGE returns; null makes the MERGE return no row, so the session
        /// counts as held elsewhere.
        /// </summary>
        private string _kSession;

        [SetUp]
        public void SetUp()
        {
            _stand = new Verbindungsstand();
            // Saved so that TearDown can put the real factory back; the substitute below would
            // otherwise leak into later fixtures.
            _dbFactory = DB.DatabaseConnectionFactory;
            _verbindung = Substitute.For<IDatabaseConnection>();
            DB.DatabaseConnectionFactory = _ => _verbindung;
            DbConnectionManager.Current.Setup(DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
            // Matches the kBenutzer 5 row the fake returns for tBenutzer, so the current user's
            // display name resolves to Anna.
            DB.kAngemeldeterBenutzer = 5;
            _kSession = "3";
            _fake = new FakeConnection((sql, parameters) =>
            {
                // Branches are tried in order, and the first prefix that matches wins; any
                // statement that matches none gets null.
                if (sql.StartsWith("SELECT * FROM tBenutzer WHERE"))
                    return FakeConnection.Row("kBenutzer", 5, "cName", "Anna", "cLogin", "anna");
                // The rights table holds only VerkaufAuftragAendern, so every other right is
                // refused for user 5.
                if (sql.StartsWith("SELECT kRecht FROM dbo.tRechte"))
                {
                    var tabelle = new DataTable();
                    tabelle.Columns.Add("kRecht", typeof(int));
                    tabelle.Rows.Add((int)BenutzerRecht.VerkaufAuftragAendern);
                    return tabelle;
                }
                if (sql.TrimStart().StartsWith("MERGE dbo.tUniqueSession"))
                    return _kSession == null ? new DataTable() : FakeConnection.Row("kSession", _kSession);
                // The split statement gives new order 12 only for order 4; order 9 gets 0, which
                // the split treats as nothing to split.
                if (sql.StartsWith("SET XACT_ABORT ON;"))
                    return FakeConnection.Row("kNeu", Equals(parameters["@kBestellung"], 4) ? 12 : 0);
                return null;
            });
            DB.Verbindung = () => _fake;
            // Clears cached rights before startup so they are read again from the fake's tRechte
            // answer.
            Rechte.Instance.ClearRechte();
            WawiKernStartup.Run(0, false);
            // Drops what startup sent, so Gesendet only sees statements made by the test body.
            _fake.Statements.Clear();
        }

        [TearDown]
        public void TearDown()
        {
            DB.Verbindung = DB.ConnectionFactory;
            DB.DatabaseConnectionFactory = _dbFactory;
            Rechte.Instance.ClearRechte();
            _stand.Zuruecksetzen();
        }

        /// <summary>
        /// Returns the parameter dictionaries of recorded statements whose SQL starts with the
        /// prefix once leading whitespace is dropped, in the order they were sent.
        /// </summary>
        private List<IDictionary<string, object>> Gesendet(string anfang) =>
            _fake.Statements.Where(s => s.Key.TrimStart().StartsWith(anfang, StringComparison.Ordinal)).Select(s => s.Value).ToList();

        [Test]
        public void AuftragSession_IsTakenUnderTheUsersName_ForWhoHoldsTheEditRight_AndGivenBack()
        {
            var benutzer = DiContainer.Instance.GetInstance<IUserAccountService>();
            Assert.That(benutzer.AuthorizeCurrentUser(BenutzerRecht.VerkaufAuftragAendern), Is.True);
            // VerkaufNeu is not in the fake's tRechte rows, so it is refused.
            Assert.That(benutzer.AuthorizeCurrentUser(BenutzerRecht.VerkaufAuftragNeu), Is.False);

            var sessionManager = DiContainer.Instance.GetInstance<IVerkaufSessionManager<VerkaufAuftragKey>>();
            VerkaufSessionInfo info = sessionManager.StartSession(benutzer.CurrentUser.UserDisplayName, new VerkaufAuftragKey(7));
            sessionManager.EndSession();

            Assert.That(info.StartSession, Is.True);
            var genommen = Gesendet("MERGE dbo.tUniqueSession").Single();
            Assert.That(genommen["@cContext"], Is.EqualTo("Auftrag 7"));
            // The session info is stored as JSON holding an SG value and the display name under
            // BN.
            Assert.That(genommen["@cInfo"], Is.EqualTo("{\"SG\":1,\"BN\":\"Anna\"}"));
            Assert.That(Gesendet("DELETE FROM dbo.tUniqueSession WHERE cContext = @cContext").Single()["@cContext"], Is.EqualTo("Auftrag 7"));
        }

        [Test]
        public void AuftragSession_HeldByAnotherWorkstation_NamesTheHolderAndWhatHeEdits_AndGivesNothingBack()
        {
            // With no MERGE row, the manager reads the holder through the substituted
            // IDatabaseConnection instead of the fake.
            _kSession = null;
            _verbindung.Query<cylatroUniquesession>("SELECT * FROM dbo.tUniqueSession WHERE cContext = @cContext", Arg.Any<object>(), Arg.Any<int?>())
                .Returns(new List<cylatroUniquesession> { new cylatroUniquesession { kSession = 2, cContext = "Auftrag 7", cInfo = "{\"SG\":2,\"BN\":\"Bernd\"}", cRechnername = "PC-2" } });

            var sessionManager = DiContainer.Instance.GetInstance<IVerkaufSessionManager<VerkaufAuftragKey>>();
            VerkaufSessionInfo info = sessionManager.StartSession("Anna", new VerkaufAuftragKey(7));
            sessionManager.EndSession();

            Assert.That(info.StartSession, Is.False);
            Assert.That(info.GetMessage(), Is.EqualTo("Die Rechnung des Auftrags wird bereits von Bernd (PC-2) bearbeitet."));
            // A session that was never taken is not deleted on EndSession.
            Assert.That(Gesendet("DELETE FROM dbo.tUniqueSession"), Is.Empty);
        }

        [Test]
        public void SetFarbe_GivesTheOrdersOfTheKindTheColourOnce_AndNoColourTakesItAway()
        {
            var service = DiContainer.Instance.GetInstance<IVerkaufAuftragActionService>();

            // Order 4 appears twice, yet the single UPDATE below binds only @k0 and @k1, so the
            // duplicate key is sent once.
            service.SetFarbe(new[] { new VerkaufAuftragKey(4), new VerkaufAuftragKey(9), new VerkaufAuftragKey(4) }, Auftragstyp.Auftrag, 3);
            service.SetFarbe(new[] { new VerkaufAuftragKey(4) }, Auftragstyp.Auftrag, null);

            var gesetzt = Gesendet("UPDATE Verkauf.tAuftrag SET kColor = @kColor WHERE nType = @nType AND kAuftrag IN (@k0, @k1)").Single();
            Assert.That(gesetzt, Is.EquivalentTo(new Dictionary<string, object> { ["@k0"] = 4, ["@k1"] = 9, ["@kColor"] = 3, ["@nType"] = (int)Auftragstyp.Auftrag }));
            // A null colour is bound as DBNull.Value, so the column is cleared.
            Assert.That(Gesendet("UPDATE Verkauf.tAuftrag SET kColor = @kColor WHERE nType = @nType AND kAuftrag IN (@k0)").Single()["@kColor"], Is.EqualTo(DBNull.Value));
        }

        /// <summary>
        /// Registers the given message service as a singleton when loaded, replacing whichever one
        /// the container held before.
        /// </summary>
        private sealed class Meldungen : CYLATRO.Infrastructure.Modularity.ModuleBase
        {
            private readonly IMessageWindowService _meldungen;

            public Meldungen(IMessageWindowService meldungen) => _meldungen = meldungen;

            public override void Configure(ITypeRegistrar typeRegistrar) => typeRegistrar.AddSingleton(_meldungen);
        }

        [Test]
        public void ManuellerSplitt_AsksWhetherTheShippingPositionsGoToo_TakesTheOpenQuantityIntoANewOrderAsAnswered_NotOnCancel_AndShowsTheSplitsError()
        {
            // The sales window's manual split, as its controller takes it from the container.
            var meldungen = Substitute.For<IMessageWindowService>();
            // Loads the substitute message service so the split's questions are answered by the
            // test.
            DiContainer.Instance.LoadModules(new[] { new Meldungen(meldungen) });
            try
            {
                var dialog = DiContainer.Instance.GetInstance<IManuellerSplittDialogService>();
                // ReturnsForAnyArgs ignores the argument spec, so every ShowMessage call answers
                // with antwort until the next Splitten sets it again.
                void Splitten(int kAuftrag, DialogResult antwort)
                {
                    meldungen.ShowMessage(default, default, MessageBoxButton.YesNoCancel, default, default).ReturnsForAnyArgs(antwort);
                    dialog.SplitAuftrag(new VerkaufAuftragKey(kAuftrag));
                }

                Splitten(4, DialogResult.Cancel);
                // Cancel stops the split before any statement is sent.
                Assert.That(_fake.Statements, Is.Empty);

                // Statements are not cleared between Splitten calls, so the counts after later
                // calls include earlier ones.
                Splitten(4, DialogResult.No);
                Assert.That(Gesendet("SET XACT_ABORT ON;").Single()["@kBestellung"], Is.EqualTo(4));
                // Answering No sends the split but no DECLARE @cSpalten batch; that batch comes
                // only with Yes.
                Assert.That(Gesendet("DECLARE @cSpalten"), Is.Empty);

                Splitten(4, DialogResult.Yes);
                // kNeu 12 is the value the fake's split answer gives for order 4.
                var erwartet = new Dictionary<string, object> { ["@kBestellung"] = 4, ["@kNeu"] = 12, ["@nType"] = 2 };
                Assert.That(Gesendet("UPDATE dbo.tBestellpos SET tBestellung_kBestellung = @kBestellung WHERE tBestellung_kBestellung = @kNeu AND nType = @nType"),
                    Is.EqualTo(new[] { erwartet, erwartet }));
                Assert.That(Gesendet("DECLARE @cSpalten").Single(), Is.EquivalentTo(erwartet));
                meldungen.DidNotReceive().ShowMessage(Arg.Any<string>(), Arg.Any<string>(), MessageBoxButton.OK, Arg.Any<MessageBoxIcon>(), Arg.Any<bool>());

                // Order 9 has nothing open beside a delivery.
                Splitten(9, DialogResult.Yes);
                // Order 9's split returns kNeu 0, which leads to exactly one OK error box titled
                // "Auftrag splitten".
                meldungen.Received(1).ShowMessage(Arg.Is<string>(text => text.Contains("nichts zu teilen")), "Auftrag splitten", MessageBoxButton.OK, MessageBoxIcon.Error, false);
            }
            finally
            {
                // Restores the program's own message windows for fixtures that run after this one.
                DiContainer.Instance.LoadModules(new[] { new Meldungen(new CYLATRO.Wawi.Windows.MessageWindowService()) });
            }
        }

        [Test]
        public void SplitAuftrag_WithoutAnOrder_ReportsItsError_AndChangesNothing()
        {
            var service = DiContainer.Instance.GetInstance<IAuftragsdetailsService>();

            // A null order key returns an error result rather than throwing, and sends no
            // statement.
            ISplitResult ohneAuftrag = service.SplitAuftrag(null, AuftragssplitOptionen.None);

            Assert.That(ohneAuftrag.HasError, Is.True);
            Assert.That(ohneAuftrag.GetErrorTitel(), Is.EqualTo("Auftrag splitten"));
            Assert.That(_fake.Statements, Is.Empty);
        }
    }
}
