using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database;
using melveFen.Classes.UniqueSessionManager;
using Microsoft.Data.SqlClient;
using NSubstitute;
using NUnit.Framework;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The database-wide session locks (Classes/UniqueSessionManager): a context is taken once across workstations, kept
    /// by its token and given back when the token ends; a lock counts as held while its holder refreshed it in time.
    /// </summary>
    [TestFixture]
    public class UniqueSessionTests
    {
        private IDatabaseConnection _verbindung;
        private Func<string, IDatabaseConnection> _dbFactory;
        private Func<SqlConnection, IDatabaseConnection> _sqlFactory;

        private Verbindungsstand _stand;

        [SetUp]
        public void SetUp()
        {
            _stand = new Verbindungsstand();
            _verbindung = Substitute.For<IDatabaseConnection>();
            _dbFactory = DB.DatabaseConnectionFactory;
            _sqlFactory = DbConnectionExtensionsType.DatabaseConnectionFactory;
            DB.DatabaseConnectionFactory = _ => _verbindung;
            DbConnectionExtensionsType.DatabaseConnectionFactory = _ => _verbindung;
            DB.SetupConnection("127.0.0.1,1", "eazybusiness", "sa", "geheim", 1);
        }

        [TearDown]
        public void TearDown()
        {
            DB.DatabaseConnectionFactory = _dbFactory;
            DbConnectionExtensionsType.DatabaseConnectionFactory = _sqlFactory;
            _stand.Zuruecksetzen();
        }

        [Test]
        public void TryEnter_TakesTheContextByItsDescription_AndTheTokenKeepsItInUtcAndGivesBackOnlyItsOwnRow()
        {
            var gesendet = new List<SqlParameter[]>();
            _verbindung.ExecuteScalar<int>(Arg.Do<string>(_ => { }), Arg.Do<object>(p => gesendet.Add((SqlParameter[])p)), Arg.Any<int?>()).Returns(7, 0);

            using (var token = UniqueAbgleichSessionManager.Instance.TryEnter(UniqueAbgleichSessionManager.SessionTypes.PdfCreator))
            {
                Assert.That(token, Is.Not.Null);
                // A second holder finds the context taken (the MERGE outputs no key) and must not run.
                Assert.That(UniqueAbgleichSessionManager.Instance.TryEnter(UniqueAbgleichSessionManager.SessionTypes.PdfCreator), Is.Null);
                // Kept alive in UTC, the time the manager takes and checks the lock by.
                token.Touch();
            }

            _verbindung.Received(2).ExecuteScalar<int>(Arg.Is<string>(sql => sql.StartsWith("MERGE dbo.tUniqueSession") && sql.Contains("> 600 THEN")), Arg.Any<object>(), Arg.Any<int?>());
            var werte = gesendet[0].ToDictionary(p => p.ParameterName, p => p.Value);
            Assert.That(werte["@cContext"], Is.EqualTo("PDF-Erzeugung"));
            Assert.That(werte["@cInfo"], Is.EqualTo(System.Diagnostics.Process.GetCurrentProcess().Id.ToString()));
            _verbindung.Received(1).ExecuteNonQuery(
                "UPDATE dbo.tUniqueSession SET dLastCallback = GETUTCDATE() WHERE cContext = @cContext AND kSession = @kUniqueSession", Arg.Any<object>(), Arg.Any<int?>());
            _verbindung.Received(1).ExecuteNonQuery(
                "DELETE FROM dbo.tUniqueSession WHERE kSession = @kUniqueSession AND cContext = @cContext",
                Arg.Is<object>(p => ((SqlParameter[])p).Select(s => s.Value).SequenceEqual(new object[] { 7, "PDF-Erzeugung" })),
                Arg.Any<int?>());
        }

        [Test]
        public void TryEnter_TheWorkerOutsideTheService_SendsItsMissingInfoAsNull()
        {
            SqlParameter[] gesendet = null;
            _verbindung.ExecuteScalar<int>(Arg.Any<string>(), Arg.Do<object>(p => gesendet = (SqlParameter[])p), Arg.Any<int?>()).Returns(0);

            Assert.That(UniqueAbgleichSessionManager.Instance.TryEnter(UniqueAbgleichSessionManager.SessionTypes.Worker20), Is.Null);
            // A parameter whose value is null is not sent at all, and the MERGE would fail for the missing @cInfo.
            Assert.That(gesendet.Single(p => p.ParameterName == "@cInfo").Value, Is.EqualTo(DBNull.Value));
        }

        [Test]
        public void IsSessionValid_HoldsWhileTheLastCallbackIsWithinTwiceTheInterval_TheWorkerReadFromItsDatabase()
        {
            var abfragen = new List<string>();
            _verbindung.Select<cylatroUniquesession>().Returns(_ => new SelectQuery<cylatroUniquesession>(_verbindung));
            // The last callback's age, taken when the session is read: a slow first call on a loaded machine does not age it.
            var alter = TimeSpan.FromSeconds(50);
            _verbindung.Query<cylatroUniquesession>(Arg.Do<string>(abfragen.Add), Arg.Any<object>(), Arg.Any<int?>())
                .Returns(_ => new List<cylatroUniquesession> { new cylatroUniquesession { kSession = 3, cContext = "Worker 2.0", dLastCallback = DateTime.UtcNow - alter } });

            Assert.That(UniqueAbgleichSessionManager.IsSessionValid(UniqueAbgleichSessionManager.SessionTypes.Worker20), Is.True);
            Assert.That(abfragen.Last(), Does.Contain(" FROM [eazybusiness].[dbo].[tUniqueSession] WHERE "));

            alter = TimeSpan.FromSeconds(61);
            Assert.That(UniqueAbgleichSessionManager.IsSessionValid(UniqueAbgleichSessionManager.SessionTypes.Worker20), Is.False);

            // The other contexts are kept every 5 minutes: 9 minutes without a callback still hold the lock.
            alter = TimeSpan.FromMinutes(9);
            Assert.That(UniqueAbgleichSessionManager.IsSessionValid(UniqueAbgleichSessionManager.SessionTypes.Shopabgleich), Is.True);
            Assert.That(abfragen.Last(), Does.Contain(" FROM dbo.tUniqueSession WHERE ").Or.Contains(" FROM [dbo].[tUniqueSession] WHERE "));
        }
    }
}
