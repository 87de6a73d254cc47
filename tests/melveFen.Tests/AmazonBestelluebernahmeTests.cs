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

        [Test]
        public void ErstelleBestellung_TakesAnUnshippedOrderOverAsAWawiOrder_WithItsCustomerAddressesAndPositions()
        {
            int schluessel = 100;
            _antwort = (sql, parameter) =>
            {
                if (sql.StartsWith("INSERT INTO", StringComparison.Ordinal) && sql.Contains("OUTPUT INSERTED.["))
                {
                    string spalte = sql.Substring(sql.IndexOf("OUTPUT INSERTED.[", StringComparison.Ordinal) + 17);
                    return FakeConnection.Row(spalte.Substring(0, spalte.IndexOf(']')), ++schluessel);
                }
                if (sql.Contains("Amazon.spSetBestelluebernahmeSperre"))
                    return FakeConnection.Row("nGesperrt", true);
                if (sql.StartsWith("SELECT * FROM dbo.pf_amazon_bestellungpos", StringComparison.Ordinal))
                    return FakeConnection.Row("kAmazonBestellungPos", 11, "kAmazonBestellung", 9, "cArtNr", "A-1", "cName", "Tasse", "fItemPrice", 11.9, "nQuantityPurchased", 1, "cShipCountry", "DE");
                if (sql.StartsWith("SELECT nPlattform FROM tPlattform WHERE cMarketplaceId", StringComparison.Ordinal))
                    return FakeConnection.Row("nPlattform", 51);
                if (sql.StartsWith("SELECT nPlattform, cName, cWaehrung FROM tPlattform", StringComparison.Ordinal))
                    return FakeConnection.Row("nPlattform", 51, "cName", "Amazon.de", "cWaehrung", "EUR");
                if (sql.Contains("FROM tPlattform WHERE nPlattform = @nPlattform"))
                    return FakeConnection.Row("kSprache", 1);
                if (sql.Contains("FROM pf_user") || sql.Contains("FROM dbo.pf_user"))
                    return FakeConnection.Row("kUser", 2, "kFirma", 1, "kBenutzer", 1, "cName", "haendler-de", "kVersandartStandard", 0);
                if (sql.Contains("FROM tFirma"))
                    return FakeConnection.Row("kFirma", 1, "cName", "Firma", "cLandISO", "DE", "cLand", "Deutschland", "cISO", "DE", "cUSTID", "DE123456789");
                if (sql.StartsWith("SELECT kSteuerklasse FROM tArtikel", StringComparison.Ordinal))
                    return FakeConnection.Row("kSteuerklasse", 1);
                if (sql.Contains("s.kSteuerschluessel"))
                    return FakeConnection.Row("kSteuerschluessel", 3, "kSteuerschluesselIG", 4, "kSteuerschluesselDrittland", 5, "kSteuerschluesselReverseCharge", 6, "fSteuersatz", 19.0);
                if (sql.Contains("tSteuersatz.fSteuersatz"))
                    return FakeConnection.Row("fSteuersatz", 19.0);
                if (sql.Contains("FROM tLand JOIN tWaehrung"))
                    return FakeConnection.Row("cEAMapping", "EUR", "fFaktor", 1.0);
                if (sql.Contains("tartikel.kArtikel") && sql.Contains("pf_amazon_angebot_mapping"))
                    return FakeConnection.Row("kArtikel", 5, "cArtNr", "A-1", "nMappingArtikel", 1);
                return null;
            };
            var bestellung = Bestellung("Unshipped");
            bestellung.cMarketplaceId = "A1PA6795UKMFR9";
            bestellung.cBuyerEmail = "kaeufer@marketplace.amazon.de";
            bestellung.cCurrency = "EUR";
            bestellung.cShipServiceLevel = "Standard";
            bestellung.SetValue("cBuyerName", "Erika Mustermann");
            bestellung.SetValue("cRecipientName", "Erika Mustermann");
            bestellung.SetValue("cShipAddress1", "Heidestr. 17");
            bestellung.SetValue("cShipPostalCode", "51147");
            bestellung.SetValue("cShipCity", "Köln");
            bestellung.SetValue("cShipCountry", "DE");

            var result = new AmazonBusinessService().ErstelleBestellung(bestellung);

            Assert.That(result.Exception, Is.Null, result.Exception?.ToString());
            Assert.That((result.Result, result.FurtherInformation), Is.EqualTo((AmazonBestelluebernahmeResult.Bestelluebernahme_Erfolgreich, (string)null)));
            // (what runs on after the take-over, its notifications, may still write meanwhile)
            List<KeyValuePair<string, IDictionary<string, object>>> gesendet;
            lock (_fake.Statements)
                gesendet = _fake.Statements.ToList();
            // The marketplace of Amazon's id, the buyer's customer by e-mail (none: a new one with its two addresses), the
            // article of the position's SKU for the account, then the order with the one position.
            Assert.That(_fake.Sent("SELECT nPlattform FROM tPlattform WHERE cMarketplaceId").Single()["@cMarketplaceId"], Is.EqualTo("A1PA6795UKMFR9"));
            Assert.That(_fake.Sent("SELECT TOP 1 * FROM tKunde WHERE cMail").Single()["@cMail"], Is.EqualTo("kaeufer@marketplace.amazon.de"));
            Assert.That(gesendet.Count(st => st.Key.StartsWith("INSERT INTO tKunde ", StringComparison.Ordinal)), Is.EqualTo(1));
            Assert.That(gesendet.Count(st => st.Key.StartsWith("INSERT INTO tAdresse ", StringComparison.Ordinal)), Is.EqualTo(2));
            var artikel = gesendet.Single(st => st.Key.Contains("pf_amazon_angebot_mapping.cSellerSKU = @cArtNr")).Value;
            Assert.That((artikel["@cArtNr"], artikel["@kUser"]), Is.EqualTo(("A-1", 2)));
            Assert.That(gesendet.Count(st => st.Key.StartsWith("INSERT INTO Verkauf.tAuftrag ", StringComparison.Ordinal)), Is.EqualTo(1));
            Assert.That(gesendet.Count(st => st.Key.StartsWith("INSERT INTO Verkauf.tAuftragPosition ", StringComparison.Ordinal)), Is.EqualTo(1));
            // Not shipped yet: no delivery note.
            Assert.That(gesendet.Any(st => st.Key.Contains("spLieferscheinErstellen")), Is.False);
        }
    }
}
