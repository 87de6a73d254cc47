using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database;
using melveFen.Classes.Amazon.AmazonBusiness;
using melveFen.WawiKern;
using NUnit.Framework;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The take-over of Amazon orders into Wawi orders (the first commit's AmazonBusinessService, as the orders list creates
    /// it) with its services resolved from the container the start builds, on a faked SQL Server: the record layer and the
    /// data layer's connections both reach one faked connection.
    /// </summary>
    [TestFixture]
    public class AmazonBestelluebernahmeTests
    {
        private Verbindungsstand _stand;
        private Func<string, IDatabaseConnection> _factory;
        private Func<Microsoft.Data.SqlClient.SqlConnection, IDatabaseConnection> _sqlFactory;
        private Func<System.Data.Common.DbConnection> _recordVerbindung;
        private Func<string, System.Data.Common.DbConnection> _verbindungen;
        private FakeConnection _fake;
        private Func<string, IDictionary<string, object>, System.Data.DataTable> _antwort;

        [SetUp]
        public void SetUp()
        {
            _stand = new Verbindungsstand();
            _factory = DB.DatabaseConnectionFactory;
            _sqlFactory = DbConnectionExtensionsType.DatabaseConnectionFactory;
            _recordVerbindung = DB.Verbindung;
            _verbindungen = DbConnectionManager.ConnectionFactory;
            _antwort = (sql, parameter) => null;
            _fake = new FakeConnection((sql, parameter) => _antwort(sql, parameter));
            DbConnectionManager.Current.Setup(DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
            DbConnectionManager.ConnectionFactory = _ => _fake;
            DB.DatabaseConnectionFactory = _ => new DatabaseConnection(_fake, false);
            DbConnectionExtensionsType.DatabaseConnectionFactory = _ => new DatabaseConnection(_fake, false);
            DB.Verbindung = () => _fake;
            WawiKernStartup.Run(0, false);
        }

        [TearDown]
        public void TearDown()
        {
            DB.DatabaseConnectionFactory = _factory;
            DbConnectionExtensionsType.DatabaseConnectionFactory = _sqlFactory;
            DB.Verbindung = _recordVerbindung;
            DbConnectionManager.ConnectionFactory = _verbindungen;
            _stand.Zuruecksetzen();
        }

        private static cylatroPf_amazon_bestellung Bestellung(string cOrderStatus)
        {
            return new cylatroPf_amazon_bestellung { kAmazonBestellung = 9, cOrderId = "302-1", cOrderStatus = cOrderStatus, kUser = 2 };
        }

        [Test]
        public void ErstelleBestellung_OfAPendingOrder_TakesNothingOver_AndWritesTheOrdersStateBack()
        {
            var bestellung = Bestellung("Pending");
            bestellung.nStatus = 0;

            var result = new AmazonBusinessService().ErstelleBestellung(bestellung);

            Assert.That(result.Result, Is.EqualTo(AmazonBestelluebernahmeResult.PendingOrder));
            var status = _fake.Sent("UPDATE dbo.pf_amazon_bestellung SET nStatus").Single();
            Assert.That((status["@nStatus"], status["@kAmazonBestellung"]), Is.EqualTo((0, 9)));
            Assert.That(_fake.Statements.Any(s => s.Key.Contains("spSetBestelluebernahmeSperre")), Is.False);
        }

        [Test]
        public void ErstelleBestellung_WhileAnotherProcessHoldsTheTakeOversLock_CreatesNoOrder()
        {
            _antwort = (sql, parameter) => sql.Contains("Amazon.spSetBestelluebernahmeSperre") ? FakeConnection.Row("nGesperrt", false)
                : sql.StartsWith("SELECT * FROM dbo.pf_amazon_bestellungpos", StringComparison.Ordinal) ? FakeConnection.Row("kAmazonBestellungPos", 11, "kAmazonBestellung", 9, "cArtNr", "A-1")
                : null;

            var result = new AmazonBusinessService().ErstelleBestellung(Bestellung("Unshipped"));

            Assert.That(result.Result, Is.EqualTo(AmazonBestelluebernahmeResult.LockObtainError));
            var sperre = _fake.Statements.Single(s => s.Key.Contains("Amazon.spSetBestelluebernahmeSperre")).Value;
            Assert.That((sperre["kAmazonBestellung"], sperre["nWert"]), Is.EqualTo((9, 50)));
            Assert.That(_fake.Statements.Any(s => s.Key.Contains("Verkauf.tAuftrag") && s.Key.StartsWith("INSERT")), Is.False);
        }
    }
}
