using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Wawi.Sync.Core.Logging;
using CYLATRO.Wawi.Sync.Core.Services;
using melveFen.WawiKern;
using NSubstitute;
using NUnit.Framework;
using prireTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The sync facade's POS members as the POS sync core (a host in no file) calls them: the facade from the container the
    /// start builds, each job behind the POS licence check (granted by the first commit's own check: the licence server's
    /// stand-in refuses, which the check lets through), on a faked connection.
    /// </summary>
    [TestFixture]
    public class PosFassadeTests
    {
        private FakeConnection _fake;
        private Func<string, IDictionary<string, object>, DataTable> _antwort;
        private Verbindungsstand _stand;
        private Func<string, DbConnection> _verbindungen;
        private Func<string, IDatabaseConnection> _logFactory;
        private List<object> _logeintraege;

        [SetUp]
        public void SetUp()
        {
            _stand = new Verbindungsstand();
            _antwort = (sql, p) => null;
            // The logged-in user 7 (tBenutzer); every other statement is answered by the test.
            _fake = new FakeConnection((sql, p) => sql.Contains("FROM tBenutzer") ? FakeConnection.Row("kBenutzer", 7, "cName", "Kasse") : _antwort(sql, p));
            _verbindungen = DbConnectionManager.ConnectionFactory;
            _logFactory = DB.DatabaseConnectionFactory;
            WawiKernStartup.Run(0, false);
            DbConnectionManager.Current.Setup(DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
            DbConnectionManager.ConnectionFactory = _ => _fake;
            DB.Verbindung = () => _fake;
            DB.kAngemeldeterBenutzer = 7;
            _logeintraege = new List<object>();
            var log = Substitute.For<IDatabaseConnection>();
            log.ExecuteNonQuery(Arg.Is<string>(sql => sql.StartsWith("INSERT INTO Sync.tLogeintrag")), Arg.Do<object>(e => { lock (_logeintraege) _logeintraege.Add(e); }), Arg.Any<int?>()).Returns(1);
            DB.DatabaseConnectionFactory = _ => log;
        }

        [TearDown]
        public void TearDown()
        {
            DbConnectionManager.ConnectionFactory = _verbindungen;
            DB.DatabaseConnectionFactory = _logFactory;
            DB.Verbindung = DB.ConnectionFactory;
            _stand.Zuruecksetzen();
        }

        /// <summary>The facade as the host gets it, after the licence check that every POS call starts behind.</summary>
        private ISyncCoreService HinterDerLizenz(int shopId, PosLogger logger)
        {
            var fassade = SyncCoreService.Service;
            fassade.CheckLicenseAndThrow(shopId, _fake, logger);
            return fassade;
        }

        [Test]
        public void CancelPosAuftrag_CancelsTheOrderOfTheTillsNumberInItsShopAsTheLoggedInUser()
        {
            using (var logger = new PosLogger(3))
            {
                var result = HinterDerLizenz(3, logger).CancelPosAuftrag("BON-7", 3, _fake, logger);

                Assert.That((result.Status, result.Message), Is.EqualTo(("OK", (string)null)));
            }

            var storno = _fake.Sent("DECLARE @AuftragKey AS INT;").Single();
            Assert.That(new[] { storno["OrderNumber"], storno["ShopId"], storno["BenutzerId"] }, Is.EqualTo(new object[] { "BON-7", 3, 7 }));
        }

        [Test]
        public void CancelPosAuftrag_AnswersErrorWithTheDatabasesMessage_AndLogsItInThePosSession()
        {
            _antwort = (sql, p) => sql.Contains("spAuftragStorno") ? throw new InvalidOperationException("Auftrag ist bereits storniert") : (DataTable)null;

            using (var logger = new PosLogger(3))
            {
                var result = HinterDerLizenz(3, logger).CancelPosAuftrag("BON-7", 3, _fake, logger);

                Assert.That((result.Status, result.Message), Is.EqualTo(("error", "Storno fehlgeschlagen. Fehler: Auftrag ist bereits storniert")));
            }

            lock (_logeintraege)
                Assert.That(_logeintraege.Where(e => Wert(e, "nSchweregrad").Equals((int)LogeintragSchweregrad.Error)).Select(e => Wert(e, "cMeldung")), Is.EqualTo(new[] { "Storno fehlgeschlagen." }));
        }

        private static object Wert(object werte, string name) => werte.GetType().GetProperty(name).GetValue(werte);
    }
}
