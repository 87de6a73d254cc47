/*
 * Checks AmazonBusinessService.ErstelleBestellung, which turns an Amazon order into a Wawi order,
 * with all its SQL going to one FakeConnection. SetUp points
 * DbConnectionManager.ConnectionFactory, both DatabaseConnectionFactory properties (wrapped in
 * DatabaseConnection) and DB.Verbindung at that connection before WawiKernStartup runs. The
 * connection answers through the swappable _antwort delegate, which returns null for every
 * statement unless a test replaces it, usually with a few overrides in front of Uebernahme. Tests
 * then read what was sent through Sent, Statements and Inserted. TearDown restores the four routes
 * and resets the Verbindungsstand.
 */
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
        /// <summary>
        /// The lambda passed to FakeConnection reads this field on every statement, so a test can
        /// replace the answers after SetUp.
        /// </summary>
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
            // Reset per test, so the first generated key is always 101.
            _schluessel = 100;
            // Every route below shares this single connection, so Statements holds all SQL a
            // take-over sends, whichever layer sends it.
            _fake = new FakeConnection((sql, parameter) => _antwort(sql, parameter));
            DbConnectionManager.Current.Setup(DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
            DbConnectionManager.ConnectionFactory = _ => _fake;
            DB.DatabaseConnectionFactory = _ => new DatabaseConnection(_fake, false);
            DbConnectionExtensionsType.DatabaseConnectionFactory = _ => new DatabaseConnection(_fake, false);
            DB.Verbindung = () => _fake;
            // The start runs after the routes are redirected, so the services it registers connect
            // to _fake.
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
            // Order 9 of account 2 with order id 302-1; only the status varies.
            return new cylatroPf_amazon_bestellung { kAmazonBestellung = 9, cOrderId = "302-1", cOrderStatus = cOrderStatus, kUser = 2 };
        }

        /// <summary>
        /// The last key handed out for an INSERT; Uebernahme raises it before each answer.
        /// </summary>
        private int _schluessel;

        /// <summary>
        /// The database of a take-over: the account 2 of company 1 on Amazon.de (marketplace 51), the order's one position
        /// (SKU A-1, 11.90, the article 5 of tax class 1 at 19 %), no customer with the buyer's e-mail; new rows get keys
        /// from 101 on.
        /// </summary>
        private System.Data.DataTable Uebernahme(string sql, IDictionary<string, object> parameter)
        {
                // An insert with OUTPUT INSERTED.[column] gets one row of that column with the
                // next key. The +17 skips the length of "OUTPUT INSERTED.[", so "…OUTPUT
                // INSERTED.[kKunde]…" answers kKunde = 101. A full take-over then gives the
                // customer 101, its addresses 102 and 103, and the order 104.
                if (sql.StartsWith("INSERT INTO", StringComparison.Ordinal) && sql.Contains("OUTPUT INSERTED.["))
            {
                string spalte = sql.Substring(sql.IndexOf("OUTPUT INSERTED.[", StringComparison.Ordinal) + 17);
                return FakeConnection.Row(spalte.Substring(0, spalte.IndexOf(']')), ++_schluessel);
            }
            // The take-over lock is always granted here.
            if (sql.Contains("Amazon.spSetBestelluebernahmeSperre"))
                return FakeConnection.Row("nGesperrt", true);
            // The order's one position: SKU A-1 at 11.9, quantity 1, shipped to DE.
            if (sql.StartsWith("SELECT * FROM dbo.pf_amazon_bestellungpos", StringComparison.Ordinal))
                return FakeConnection.Row("kAmazonBestellungPos", 11, "kAmazonBestellung", 9, "cArtNr", "A-1", "cName", "Tasse", "fItemPrice", 11.9, "nQuantityPurchased", 1, "cShipCountry", "DE");
            // The checks run top to bottom and the first match answers, so each prefix must tell
            // its statement apart from the others, like these two tPlattform selects.
            if (sql.StartsWith("SELECT nPlattform FROM tPlattform WHERE cMarketplaceId", StringComparison.Ordinal))
                return FakeConnection.Row("nPlattform", 51);
            if (sql.StartsWith("SELECT nPlattform, cName, cWaehrung FROM tPlattform", StringComparison.Ordinal))
                return FakeConnection.Row("nPlattform", 51, "cName", "Amazon.de", "cWaehrung", "EUR");
            // Language 1 of the platform; the B2B test expects the new customer to get it.
            if (sql.Contains("FROM tPlattform WHERE nPlattform = @nPlattform"))
                return FakeConnection.Row("kSprache", 1);
            if (sql.Contains("FROM pf_user") || sql.Contains("FROM dbo.pf_user"))
                return FakeConnection.Row("kUser", 2, "kFirma", 1, "kBenutzer", 1, "cName", "haendler-de", "kVersandartStandard", 0);
            if (sql.Contains("FROM tFirma"))
                return FakeConnection.Row("kFirma", 1, "cName", "Firma", "cLandISO", "DE", "cLand", "Deutschland", "cISO", "DE", "cUSTID", "DE123456789");
            if (sql.StartsWith("SELECT kSteuerklasse FROM tArtikel", StringComparison.Ordinal))
                return FakeConnection.Row("kSteuerklasse", 1);
            // Tax key ids for domestic, intra-community, third-country and reverse-charge cases at
            // 19 %.
            if (sql.Contains("s.kSteuerschluessel"))
                return FakeConnection.Row("kSteuerschluessel", 3, "kSteuerschluesselIG", 4, "kSteuerschluesselDrittland", 5, "kSteuerschluesselReverseCharge", 6, "fSteuersatz", 19.0);
            if (sql.Contains("tSteuersatz.fSteuersatz"))
                return FakeConnection.Row("fSteuersatz", 19.0);
            if (sql.Contains("FROM tLand JOIN tWaehrung"))
                return FakeConnection.Row("cEAMapping", "EUR", "fFaktor", 1.0);
            if (sql.Contains("tartikel.kArtikel") && sql.Contains("pf_amazon_angebot_mapping"))
                return FakeConnection.Row("kArtikel", 5, "cArtNr", "A-1", "nMappingArtikel", 1);
            // Anything else, such as the customer lookup by e-mail, finds nothing, so the
            // take-over creates a new customer.
            return null;
        }

        /// <summary>
        /// Adds to order 9 the marketplace id, buyer e-mail, currency, service level, names and
        /// shipping address that a full take-over reads; the name and address columns are set
        /// through SetValue.
        /// </summary>
        private static cylatroPf_amazon_bestellung Uebernehmbar(string cOrderStatus)
        {
            var bestellung = Bestellung(cOrderStatus);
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
            return bestellung;
        }

        [Test]
        public void ErstelleBestellung_OfAPendingOrder_TakesNothingOver_AndWritesTheOrdersStateBack()
        {
            // A pending order with status 0, which must come back unchanged.
            var bestellung = Bestellung("Pending");
            bestellung.nStatus = 0;

            var result = new AmazonBusinessService().ErstelleBestellung(bestellung);

            Assert.That(result.Result, Is.EqualTo(AmazonBestelluebernahmeResult.PendingOrder));
            // The order's state is written back with 0 for order 9, and the take-over lock is
            // never requested.
            var status = _fake.Sent("UPDATE dbo.pf_amazon_bestellung SET nStatus").Single();
            Assert.That((status["@nStatus"], status["@kAmazonBestellung"]), Is.EqualTo((0, 9)));
            Assert.That(_fake.Statements.Any(s => s.Key.Contains("spSetBestelluebernahmeSperre")), Is.False);
        }

        [Test]
        public void ErstelleBestellung_WhileAnotherProcessHoldsTheTakeOversLock_CreatesNoOrder()
        {
            // The lock procedure answers nGesperrt false; only the position lookup is answered
            // besides it.
            _antwort = (sql, parameter) => sql.Contains("Amazon.spSetBestelluebernahmeSperre") ? FakeConnection.Row("nGesperrt", false)
                : sql.StartsWith("SELECT * FROM dbo.pf_amazon_bestellungpos", StringComparison.Ordinal) ? FakeConnection.Row("kAmazonBestellungPos", 11, "kAmazonBestellung", 9, "cArtNr", "A-1")
                : null;

            var result = new AmazonBusinessService().ErstelleBestellung(Bestellung("Unshipped"));

            Assert.That(result.Result, Is.EqualTo(AmazonBestelluebernahmeResult.LockObtainError));
            var sperre = _fake.Statements.Single(s => s.Key.Contains("Amazon.spSetBestelluebernahmeSperre")).Value;
            // The lock request carries order 9 and nWert 50.
            Assert.That((sperre["kAmazonBestellung"], sperre["nWert"]), Is.EqualTo((9, 50)));
            // Without the lock, no order row is inserted.
            Assert.That(_fake.Statements.Any(s => s.Key.Contains("Verkauf.tAuftrag") && s.Key.StartsWith("INSERT")), Is.False);
        }

        [Test]
        public void ErstelleBestellung_TakesAnUnshippedOrderOverAsAWawiOrder_WithItsCustomerAddressesAndPositions()
        {
            _antwort = Uebernahme;
            var bestellung = Uebernehmbar("Unshipped");

            var result = new AmazonBusinessService().ErstelleBestellung(bestellung);

            // The exception text becomes the failure message, so a broken take-over shows its
            // cause.
            Assert.That(result.Exception, Is.Null, result.Exception?.ToString());
            Assert.That((result.Result, result.FurtherInformation), Is.EqualTo((AmazonBestelluebernahmeResult.Bestelluebernahme_Erfolgreich, (string)null)));
            // (what runs on after the take-over, its notifications, may still write meanwhile)
            List<KeyValuePair<string, IDictionary<string, object>>> gesendet;
            // Notifications may still write to Statements, so the test copies it under a lock and
            // asserts on the copy.
            lock (_fake.Statements)
                gesendet = _fake.Statements.ToList();
            // The marketplace of Amazon's id, the buyer's customer by e-mail (none: a new one with its two addresses), the
            // article of the position's SKU for the account, then the order with the one position.
            Assert.That(_fake.Sent("SELECT nPlattform FROM tPlattform WHERE cMarketplaceId").Single()["@cMarketplaceId"], Is.EqualTo("A1PA6795UKMFR9"));
            Assert.That(_fake.Sent("SELECT TOP 1 * FROM tKunde WHERE cMail").Single()["@cMail"], Is.EqualTo("kaeufer@marketplace.amazon.de"));
            // Exactly one new customer with its two addresses.
            Assert.That(gesendet.Count(st => st.Key.StartsWith("INSERT INTO tKunde ", StringComparison.Ordinal)), Is.EqualTo(1));
            Assert.That(gesendet.Count(st => st.Key.StartsWith("INSERT INTO tAdresse ", StringComparison.Ordinal)), Is.EqualTo(2));
            // The article is looked up by the position's SKU within account 2's offer mapping.
            var artikel = gesendet.Single(st => st.Key.Contains("pf_amazon_angebot_mapping.cSellerSKU = @cArtNr")).Value;
            Assert.That((artikel["@cArtNr"], artikel["@kUser"]), Is.EqualTo(("A-1", 2)));
            Assert.That(gesendet.Count(st => st.Key.StartsWith("INSERT INTO Verkauf.tAuftrag ", StringComparison.Ordinal)), Is.EqualTo(1));
            Assert.That(gesendet.Count(st => st.Key.StartsWith("INSERT INTO Verkauf.tAuftragPosition ", StringComparison.Ordinal)), Is.EqualTo(1));
            // Not shipped yet: no delivery note.
            Assert.That(gesendet.Any(st => st.Key.Contains("spLieferscheinErstellen")), Is.False);
        }

        [Test]
        public void ErstelleBestellung_OfAnOrderAmazonReportsShipped_WritesItsDeliveryNoteAndPackage_AndMarksItDeliveredByThem()
        {
            // Adds to the take-over's answers delivery note 70 of order 104, the order position
            // 105 with 2 ordered and 0.5 delivered, and the empty column list of tVersand.
            _antwort = (sql, parameter) =>
                sql.Contains("EXEC dbo.spLieferscheinErstellen") ? FakeConnection.Row("kLieferschein", 70)
                : sql.StartsWith("SELECT * FROM tLieferschein WHERE", StringComparison.Ordinal) ? FakeConnection.Row("kLieferschein", 70, "kBestellung", 104, "dErstellt", new DateTime(2024, 5, 2))
                : sql.StartsWith("SELECT tAuftragPosition.*, ISNULL(Geliefert.fAnzahlGeliefert, 0)", StringComparison.Ordinal) ? FakeConnection.Row("kAuftragPosition", 105, "kAuftrag", 104, "fAnzahl", 2m, "fAnzahlGeliefert", 0.5)
                : sql.StartsWith("SELECT TOP 0 * FROM tVersand", StringComparison.Ordinal) ? Spalten("kVersand", "kLieferschein", "nStatus", "cIdentCode")
                : Uebernahme(sql, parameter);

            var result = new AmazonBusinessService().ErstelleBestellung(Uebernehmbar("Shipped"));

            Assert.That(result.Result, Is.EqualTo(AmazonBestelluebernahmeResult.Bestelluebernahme_Erfolgreich), result.Exception?.ToString());
            List<KeyValuePair<string, IDictionary<string, object>>> gesendet;
            lock (_fake.Statements)
                gesendet = _fake.Statements.ToList();
            // The delivery note of the new order (104: after the customer and its two addresses), its position with the quantity not yet delivered, one package.
            Assert.That(gesendet.Single(st => st.Key.Contains("EXEC dbo.spLieferscheinErstellen")).Value["kBestellung"], Is.EqualTo(104));
            var position = gesendet.Single(st => st.Key.Contains("EXEC dbo.spLieferscheinPosErstellen")).Value;
            // The delivery note position takes what is still undelivered: 2 − 0.5 = 1.5, passed as
            // a decimal.
            Assert.That((position["kLieferschein"], position["kBestellPos"], position["fAnzahl"]), Is.EqualTo((70, 105, 1.5m)));
            // The package row is inserted with status GeneriertLieferschein.
            Assert.That(_fake.Inserted("tVersand", "nStatus"), Is.EqualTo((int)cylatroVersandBase.CylatroShippingVersandStatus.GeneriertLieferschein));
            // Shipped by Amazon's report: no shipment confirmation rows of its own; the order delivered by its shipping data.
            Assert.That(gesendet.Any(st => st.Key.Contains("pf_amazon_bestellung_versand")), Is.False);
            // The order is marked fully delivered by shipping data instead.
            var ausgeliefert = gesendet.Single(st => st.Key.StartsWith("UPDATE Verkauf.tAuftrag SET nKomplettAusgeliefert", StringComparison.Ordinal)).Value;
            Assert.That(ausgeliefert["nKomplettAusgeliefert"], Is.EqualTo((int)CYLATRO.Data.Contracts.TransferObjects.Verkauf.KomplettAusgeliefertStatus.IstKomplettAusgeliefertDurchVersanddaten));
        }

        [Test]
        public void ErstelleBestellung_OfABusinessBuyer_GivesTheNewCustomerTheAccountsB2BGroupOnTheMarketplace()
        {
            // B2B group 8 for the account, and the tKunde columns, so Inserted can read the values
            // of the new customer row.
            _antwort = (sql, parameter) =>
                sql.StartsWith("SELECT kKundenGruppe FROM Amazon.tB2BKundengruppe", StringComparison.Ordinal) ? FakeConnection.Row("kKundenGruppe", 8)
                : sql.StartsWith("SELECT TOP 0 * FROM tKunde", StringComparison.Ordinal) ? Spalten("kKunde", "kKundenGruppe", "kSprache", "cMail")
                : Uebernahme(sql, parameter);
            var bestellung = Uebernehmbar("Unshipped");
            bestellung.nB2B = true;

            var result = new AmazonBusinessService().ErstelleBestellung(bestellung);

            Assert.That(result.Result, Is.EqualTo(AmazonBestelluebernahmeResult.Bestelluebernahme_Erfolgreich), result.Exception?.ToString());
            var gruppe = _fake.Sent("SELECT kKundenGruppe FROM Amazon.tB2BKundengruppe").Single();
            // The group is looked up by account 2 and platform 51.
            Assert.That((gruppe["@kUser"], gruppe["@kPlattform"]), Is.EqualTo((2, 51)));
            // The new customer gets group 8 and language 1 from the platform lookup.
            Assert.That((_fake.Inserted("tKunde", "kKundenGruppe"), _fake.Inserted("tKunde", "kSprache")), Is.EqualTo((8, 1)));
        }

        [Test]
        public void ErstelleBestellung_OfABusinessBuyerOnAMarketplaceFoundByItsSalesChannel_GivesTheNewCustomerThatMarketplacesB2BGroup()
        {
            _antwort = (sql, parameter) =>
                sql.StartsWith("SELECT kKundenGruppe FROM Amazon.tB2BKundengruppe", StringComparison.Ordinal) ? FakeConnection.Row("kKundenGruppe", 8)
                : Uebernahme(sql, parameter);
            var bestellung = Uebernehmbar("Unshipped");
            // Without a marketplace id, the sales channel "Amazon.de" equals the cName of the
            // tPlattform row answered with platform 51, and the group lookup must use that 51.
            bestellung.cMarketplaceId = null;
            bestellung.cSalesChannel = "Amazon.de";
            bestellung.nB2B = true;

            var result = new AmazonBusinessService().ErstelleBestellung(bestellung);

            Assert.That(result.Result, Is.EqualTo(AmazonBestelluebernahmeResult.Bestelluebernahme_Erfolgreich), result.Exception?.ToString());
            Assert.That(_fake.Sent("SELECT kKundenGruppe FROM Amazon.tB2BKundengruppe").Single()["@kPlattform"], Is.EqualTo(51));
        }

        [Test]
        public void ErstelleBestellung_OfAnFbaOrderWhoseCarriersShippingMethodIsNotFound_AddsItsShippingAsAFreeLine()
        {
            // The position has a tracking number and carrier DHL. Answers are added for the tax
            // class, the delivery note, tVersand's columns, and tVersandArt's columns for the
            // shipping method that gets created.
            _antwort = (sql, parameter) => sql.StartsWith("SELECT * FROM dbo.pf_amazon_bestellungpos", StringComparison.Ordinal)
                ? FakeConnection.Row("kAmazonBestellungPos", 11, "kAmazonBestellung", 9, "cArtNr", "A-1", "cName", "Tasse", "fItemPrice", 11.9, "nQuantityPurchased", 1,
                    "cShipCountry", "DE", "cTrackingNumber", "T-1", "cCarrier", "DHL")
                : sql.StartsWith("SELECT TOP 1 k.kSteuerklasse FROM tSteuerklasse", StringComparison.Ordinal) ? FakeConnection.Row("kSteuerklasse", 1)
                // Amazon ships it: its delivery note.
                : sql.Contains("EXEC dbo.spLieferscheinErstellen") ? FakeConnection.Row("kLieferschein", 70)
                : sql.StartsWith("SELECT * FROM tLieferschein WHERE", StringComparison.Ordinal) ? FakeConnection.Row("kLieferschein", 70, "kBestellung", 104, "dErstellt", new DateTime(2024, 5, 2))
                : sql == "SELECT TOP 0 * FROM tVersand" ? Spalten("kVersand", "kLieferschein", "nStatus", "cIdentCode")
                // The shipping method "FBA - DHL" is created: the columns of its table, as the shipping methods' tests know them.
                : sql == "SELECT TOP 0 * FROM tVersandArt" ? Spalten("kVersandArt", "cName", "cAktiv", "fPrice", "fEKPreis", "nVersandSchnittstelle", "cAmazonCarrierCode", "kVersanddatenExportVorlage", "cZahlungsInfo")
                : Uebernahme(sql, parameter);
            var bestellung = Uebernehmbar("Unshipped");
            // An FBA order with 4.9 shipping costs.
            bestellung.nFBA = 1;
            bestellung.fVersandkosten = 4.9;

            var result = new AmazonBusinessService().ErstelleBestellung(bestellung);

            Assert.That(result.Result, Is.EqualTo(AmazonBestelluebernahmeResult.Bestelluebernahme_Erfolgreich), result.Exception?.ToString());
            // Two order positions: the article and the shipping line.
            Assert.That(_fake.Sent("INSERT INTO Verkauf.tAuftragPosition ").Count, Is.EqualTo(2));
        }

        /// <summary>An empty table with the columns (what the record layer reads of a table before it inserts a row).</summary>
        private static System.Data.DataTable Spalten(params string[] namen)
        {
            // Columns are typed object, so any value the record layer sets fits.
            var tabelle = new System.Data.DataTable();
            foreach (string name in namen)
                tabelle.Columns.Add(name, typeof(object));
            return tabelle;
        }
    }
}
