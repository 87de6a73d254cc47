/*
 * Runs the sync facade's CreateOrUpdatePosAuftrag on receipts built by Bon and BonDesKunden, with
 * every connection route (DbConnectionManager.ConnectionFactory, DB.Verbindung,
 * DbConnectionExtensionsType.DatabaseConnectionFactory) pointed at one FakeConnection and the log
 * connection at an NSubstitute substitute. The connection answers each statement first through the
 * per-test _antwort and, where that gives null, through Wawi; Kasse adds customer, variation and
 * voucher answers for the tests that need them. SetUp empties cylatroObject's private column cache
 * and loads a voucher cloud substitute into the DI container; TearDown undoes both and every
 * factory. Assertions read the recorded statements, mapping INSERT columns to their @pN parameters
 * through Eingefuegt.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Database;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Sync.Core.Domain.Pos.Calls;
using CYLATRO.Wawi.Sync.Core.Logging;
using CYLATRO.Wawi.Sync.Core.Services;
using CYLATRO.Wawi.Sync.Core.Services.Pos;
using CYLATRO.Wawi.Sync.Core.Services.Pos.Order;
using CYLATRO.Wawi.VoucherCloud.Core.Contracts;
using melveFen.WawiKern;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;
using prireTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The sync facade's <c>CreateOrUpdatePosAuftrag</c> as the POS sync core (a host in no file) calls it: the facade from the
    /// container the start builds, behind the POS licence check, on a faked database. The till's order becomes a Wawi order
    /// through the order import, kept beside the till's order in Pos.tAuftragMapping, and its order steps run.
    /// </summary>
    [TestFixture]
    public class PosAuftragsanlageTests
    {
        /// <summary>The columns every table of the fake has (a record writes those of its values that the table has).</summary>
        private static readonly string[] Spalten =
        {
            "kKunde", "cKundenNr", "kKundenGruppe", "cMail", "cLand", "cISO", "kAdresse", "cVorname", "cName", "cStrasse", "cPLZ", "cOrt", "nTyp",
            "cHerkunft", "kSprache", "kAuftrag", "cAuftragsNr", "kFirma", "cWaehrung", "nType", "kVersandArt", "cExterneAuftragsnummer",
            "kAuftragPosition", "kArtikel", "cArtNr", "fAnzahl", "fVkNetto", "fMwSt", "cHinweis", "kBestellung", "kShop", "kPlattform",
            "kZahlung", "fBetrag", "cExternalTransactionId", "dDatum", "kZahlungsart", "kBenutzer", "nZahlungstyp", "kInetKunde", "kSubShop", "cShopKundenNr",
            "nIstReadOnly", "nIstExterneRechnung", "nKassenkunde", "kEigenschaft", "kEigenschaftWert", "cWert", "fAufpreisNetto"
        };

        /// <summary>
        /// Created in each SetUp; records every statement with its parameters for the assertions.
        /// </summary>
        private FakeConnection _fake;
        /// <summary>
        /// A test's own answers, asked before Wawi; a null from it falls through to Wawi, so a test
        /// names only what differs.
        /// </summary>
        private Func<string, IDictionary<string, object>, DataTable> _antwort;
        private Verbindungsstand _stand;
        /// <summary>
        /// This and the next two factories are kept so TearDown can restore them.
        /// </summary>
        private Func<string, DbConnection> _verbindungen;
        private Func<string, IDatabaseConnection> _logFactory;
        private Func<Microsoft.Data.SqlClient.SqlConnection, IDatabaseConnection> _sqlFactory;
        /// <summary>
        /// The column cache as it stood before SetUp emptied it.
        /// </summary>
        private Hashtable _spaltenVorher;
        /// <summary>
        /// A fresh substitute for each test, registered as a singleton through GutscheinModule.
        /// </summary>
        private IVoucherCloudService _gutscheinCloud;

        /// <summary>
        /// Registers the given voucher cloud as a singleton; SetUp loads it with the substitute,
        /// and TearDown loads it again with a new VoucherCloudService.
        /// </summary>
        private sealed class GutscheinModule : ModuleBase
        {
            private readonly IVoucherCloudService _cloud;

            public GutscheinModule(IVoucherCloudService cloud) => _cloud = cloud;

            public override void Configure(ITypeRegistrar typeRegistrar) => typeRegistrar.AddSingleton(_cloud);
        }

        /// <summary>
        /// Reads cylatroObject's private static dSpaltenJeTabelle by reflection; if the field were
        /// renamed, GetField would return null and GetValue would throw a NullReferenceException.
        /// </summary>
        private static IDictionary SpaltenJeTabelle =>
            (IDictionary)typeof(cylatroObject).GetField("dSpaltenJeTabelle", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

        [SetUp]
        public void SetUp()
        {
            _stand = new Verbindungsstand();
            // The copy and the clear happen under one lock on the cache object.
            lock (SpaltenJeTabelle)
            {
                // The Hashtable copy keeps the earlier entries, so TearDown can put them back
                // after these tests have filled the cache with the fixture's columns.
                _spaltenVorher = new Hashtable(SpaltenJeTabelle);
                SpaltenJeTabelle.Clear();
            }
            _antwort = (sql, p) => null;
            // _antwort is read each time a statement is answered, not when this lambda is made, so
            // a test can replace it after SetUp.
            _fake = new FakeConnection((sql, p) => _antwort(sql, p) ?? Wawi(sql, p));
            _verbindungen = DbConnectionManager.ConnectionFactory;
            _logFactory = DB.DatabaseConnectionFactory;
            WawiKernStartup.Run(0, false);
            DbConnectionManager.Current.Setup(DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
            // From here on, the manager's, DB's and the extensions' connections all reach _fake.
            DbConnectionManager.ConnectionFactory = _ => _fake;
            DB.Verbindung = () => _fake;
            // User 7, the same key the tBenutzer answer carries.
            DB.kAngemeldeterBenutzer = 7;
            // The returns' warehouse is read on a connection of its own (DbConnectionManager.Current.GetDbConnection).
            _sqlFactory = DbConnectionExtensionsType.DatabaseConnectionFactory;
            DbConnectionExtensionsType.DatabaseConnectionFactory = _ => new DatabaseConnection((IDbConnection)_fake, false);
            // The log connection reports 1 row affected for any non-query, whatever its arguments.
            var log = Substitute.For<IDatabaseConnection>();
            log.ExecuteNonQuery(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(1);
            DB.DatabaseConnectionFactory = _ => log;
            // The voucher cloud (a host): the delivery step of an order the till forbids to deliver hands it the vouchers to deactivate.
            _gutscheinCloud = Substitute.For<IVoucherCloudService>();
            DiContainer.Instance.LoadModules(new ModuleBase[] { new GutscheinModule(_gutscheinCloud) });
        }

        [TearDown]
        public void TearDown()
        {
            // Puts a VoucherCloudService back into the container so later tests do not get this
            // test's substitute.
            DiContainer.Instance.LoadModules(new ModuleBase[] { new GutscheinModule(new VoucherCloud.VoucherCloudService()) });
            DbConnectionManager.ConnectionFactory = _verbindungen;
            DB.DatabaseConnectionFactory = _logFactory;
            DbConnectionExtensionsType.DatabaseConnectionFactory = _sqlFactory;
            DB.Verbindung = DB.ConnectionFactory;
            _stand.Zuruecksetzen();
            // The cache is emptied of what these tests cached and refilled from the snapshot.
            lock (SpaltenJeTabelle)
            {
                SpaltenJeTabelle.Clear();
                foreach (DictionaryEntry eintrag in _spaltenVorher)
                    SpaltenJeTabelle[eintrag.Key] = eintrag.Value;
            }
        }

        /// <summary>
        /// The Wawi's data that an order of the till 3 (sub-shop 1) takes: the customer K-11, the article A-5, the pickup shipping
        /// method, the cash payment method 4; the order import's inserts answered with their keys (order 21, position 31).
        /// </summary>
        private static DataTable Wawi(string sql, IDictionary<string, object> p)
        {
            // Any SELECT TOP 0 gets a table with every name of Spalten, whichever table it asks
            // for; with the cache emptied, these are the columns the records learn.
            if (sql.StartsWith("SELECT TOP 0 * FROM", StringComparison.Ordinal))
            {
                var tabelle = new DataTable();
                foreach (string spalte in Spalten)
                    tabelle.Columns.Add(spalte, typeof(string));
                return tabelle;
            }
            if (sql == "SELECT * FROM tLand")
                return FakeConnection.Row("cISO", "DE", "cISO3", "DEU", "cName", "Deutschland", "cNameEng", "Germany", "cNameFra", "Allemagne", "cWaehrung", "EUR");
            // The tax determination: the company's country, the EU, the rate's tax keys.
            if (sql.StartsWith("SELECT nEU FROM tLand", StringComparison.Ordinal))
                return FakeConnection.Row("nEU", 1);
            if (sql.StartsWith("SELECT TOP 1 s.kSteuerschluessel", StringComparison.Ordinal))
                return FakeConnection.Row("kSteuerschluessel", 1, "kSteuerschluesselIG", 2, "kSteuerschluesselDrittland", 3, "kSteuerschluesselReverseCharge", 4, "fSteuersatz", 19m);
            if (sql.StartsWith("SELECT kSteuerklasse FROM tArtikel", StringComparison.Ordinal))
                return FakeConnection.Row("kSteuerklasse", 1);
            // The article is found by number A-5 or by key 5 only; other numbers and keys get
            // nothing from here.
            if (sql.StartsWith("SELECT * FROM dbo.tArtikel WHERE cArtNr", StringComparison.Ordinal) && Equals(p["@cArtNr"], "A-5")
                || sql.StartsWith("SELECT TOP(1) * FROM [tArtikel] WHERE [tArtikel].kArtikel", StringComparison.Ordinal) && Equals(p["@Id"], 5))
                return FakeConnection.Row("kArtikel", 5, "cArtNr", "A-5", "cName", "Tasse", "fEKNetto", 2.5, "kStueckliste", 0);
            if (sql.StartsWith("SELECT TOP(1) * FROM [Kunde].[lvKundenDaten] WHERE [Kunde].[lvKundenDaten].kKunde", StringComparison.Ordinal) && Equals(p["@Id"], 11))
                return FakeConnection.Row("kKunde", 11, "cKundenNr", "K-11", "cName", "Maier", "cISO", "DE", "cLand", "Deutschland");
            if (sql.Contains("FROM tBenutzer"))
                return FakeConnection.Row("kBenutzer", 7, "cName", "Kasse");
            // Mapping key 15, which the later UPDATE and DELETE of the mapping carry as Id.
            if (sql.StartsWith("INSERT INTO [Pos].[tAuftragMapping]", StringComparison.Ordinal))
                return FakeConnection.Row("kAuftragMapping", 15);
            if (sql.StartsWith("INSERT INTO [Pos].[tQueue]", StringComparison.Ordinal))
                return FakeConnection.Row("kQueue", 8);
            // The pickup shipping method 6 at price 0, which becomes the 0.00 shipping line of the
            // first test.
            if (sql.Contains("tversandart") || sql.Contains("tVersandArt"))
                return FakeConnection.Row("kVersandArt", 6, "cName", "Selbstabholer", "fPrice", 0.0, "fMwSt", 19.0);
            if (sql.Contains("tSpracheUsed"))
                return FakeConnection.Row("kSprache", 1, "cISO", "ger", "nStandard", 1);
            if (sql.Contains("FROM tZahlungsart"))
                return FakeConnection.Row("kZahlungsart", 4, "cName", "Bar");
            if (sql.Contains("FROM tKundenGruppe"))
                return FakeConnection.Row("kKundenGruppe", 2);
            if (sql.Contains("FROM tKunde") && sql.Contains("cKundenNr"))
                return FakeConnection.Row("kKunde", 11, "cKundenNr", "K-11", "cName", "Maier", "kKundenGruppe", 2, "kSprache", 1);
            if (sql.Contains("tWaehrung"))
                return FakeConnection.Row("kWaehrung", 1, "cEAMapping", "EUR", "fFaktor", 1.0, "nStandard", 1);
            if (sql.StartsWith("SELECT tLand.cISO, tFirma.cUSTID FROM tFirma", StringComparison.Ordinal))
                return FakeConnection.Row("cISO", "DE", "cUSTID", "DE123456789");
            if (sql.Contains("FROM tFirma") || sql.Contains("FROM [tfirma]"))
                return FakeConnection.Row("kFirma", 1, "cName", "Muster GmbH", "cLandISO", "DE");
            if (sql.Contains("FROM tShop") || sql.Contains("FROM [tShop]"))
                return FakeConnection.Row("kShop", 3, "cName", "Kasse", "kFirma", 1);
            // Counts answer 0; the update test overrides the order count with 1.
            if (sql.StartsWith("SELECT COUNT(*)", StringComparison.Ordinal))
                return FakeConnection.Row("n", 0);
            // Insert keys: customer 11, order 21, position 31, payment 81.
            if (sql.StartsWith("INSERT INTO tKunde", StringComparison.Ordinal))
                return FakeConnection.Row("k", 11);
            if (sql.StartsWith("INSERT INTO Verkauf.tAuftrag (", StringComparison.Ordinal))
                return FakeConnection.Row("k", 21);
            if (sql.StartsWith("INSERT INTO Verkauf.tAuftragPosition", StringComparison.Ordinal))
                return FakeConnection.Row("k", 31);
            if (sql.StartsWith("INSERT INTO tZahlung", StringComparison.Ordinal))
                return FakeConnection.Row("k", 81);
            // The 23.80 open is 2 × 11.90 gross, the same as the receipt's cash payment.
            if (sql.StartsWith("SELECT ISNULL((SELECT SUM(tBestellpos.fAnzahl", StringComparison.Ordinal))
                return FakeConnection.Row("fOffen", 23.80m);
            // Order 21 is read back only when one of the query's parameters is 21.
            if (sql.StartsWith("SELECT * FROM Verkauf.tAuftrag WHERE", StringComparison.Ordinal) && p.Values.Contains(21))
                return FakeConnection.Row("kAuftrag", 21, "cAuftragsNr", "AU-21", "cExterneAuftragsnummer", "BON-7", "kFirma", 1, "nType", 1, "kShop", 3);
            // Position 31: 2 at 10.00 net with 19 % VAT.
            if (sql.StartsWith("SELECT * FROM Verkauf.tAuftragPosition WHERE kAuftrag", StringComparison.Ordinal))
                return FakeConnection.Row("kAuftragPosition", 31, "kAuftrag", 21, "fAnzahl", 2m, "fVkNetto", 10m, "fMwSt", 19m, "fRabatt", 0m);
            return null;
        }

        /// <summary>The till's receipt BON-7 (its key 700): two cups A-5 at 11.90 gross, paid in cash; the customer K-11.</summary>
        private static OrderEntity Bon() => new OrderEntity
        {
            ExternalId = 700, ExternalOrderNumber = "BON-7", CreationDate = DateTime.Today, CurrencyIso = "EUR", CustomerNumber = "K-11", LanguageIso = "ger",
            PaymentMethodName = "Bar", Settings = new OrderSettings { Deliver = false, CreateBill = false },
            BillingAddress = new CustomerOrderBillingAddress { LastName = "Maier", City = "Berlin", ZipCode = "10115", Street = "Hauptstr. 1", CountryIso = "DE" },
            ShippingAddress = new CustomerOrderShippingAddress(),
            OrderItems = new List<CustomerOrderItem>
            {
                new CustomerOrderItem { ExternalId = 801, Sku = "A-5", Name = "Tasse", Quantity = 2, Price = 10m, PriceGross = 11.90m, Vat = 19m, PositionType = Positionstyp.Artikel }
            },
            Payments = new List<PaymentEntity> { new PaymentEntity { Amount = 23.80m, PaymentMethodName = "Bar" } }
        };

        /// <summary>The facade as the host gets it, after the licence check that every POS call starts behind.</summary>
        private IPosResultCommand Anlegen(OrderEntity bon, prireTec.classes.solsaTec.Verkauf.cylatroAuftrag wawiAuftrag = null)
        {
            // The logger is for shop 3 and is disposed when the call returns; the same 3 reaches
            // the queue entry as ShopId.
            using (var logger = new PosLogger(3))
            {
                var fassade = SyncCoreService.Service;
                // Throws if the licence check fails, before any order work.
                fassade.CheckLicenseAndThrow(3, _fake, logger);
                // Shop 3 and sub-shop 1 (the ShopSubShopId in the mapping asserts), with a
                // DatabaseConnection over the same fake; wawiAuftrag stays null except where an
                // existing order is updated.
                return fassade.CreateOrUpdatePosAuftrag(bon, 3, new DatabaseConnection((IDbConnection)_fake, false), logger, 1, wawiAuftrag);
            }
        }

        [Test]
        public void CreateOrUpdatePosAuftrag_MakesTheTillsOrderAWawiOrder_WithItsPositionsPaymentAndInvoiceNumber_AndKeepsItBesideTheTillsOrder()
        {
            // The order's invoice RE-5, which the till is answered with.
            _antwort = (sql, p) => sql.StartsWith("SELECT tRechnung.* FROM tRechnung", StringComparison.Ordinal) && Equals(p["@kAuftrag"], 21)
                ? FakeConnection.Row("kRechnung", 5, "cRechnungsNr", "RE-5") : null;

            // One call runs the mapping, the import and the order steps.
            var result = Anlegen(Bon());

            // ExternalOrderId is the receipt's number BON-7, not its key 700.
            Assert.That((result.Status, result.Message, result.ExternalOrderId), Is.EqualTo(("OK", (string)null, "BON-7")));
            // The invoice number comes from the tRechnung row answered for order 21.
            Assert.That(((PosBestellungRechnungResult)result).InvoiceNumber, Is.EqualTo("RE-5"));
            Assert.That(_fake.Inserted("Verkauf.tAuftrag", "cExterneAuftragsnummer"), Is.EqualTo("BON-7"));
            // The till's article line, and the pickup shipping line that the creation adds to an order without shipping.
            Assert.That(Eingefuegt("Verkauf.tAuftragPosition ([kArtikel]", "cName", "kArtikel", "fAnzahl", "fVkNetto", "nType"),
                Is.EqualTo(new[] { new object[] { "Tasse", 5, 2m, 10m, (int)Positionstyp.Artikel }, new object[] { "Selbstabholer", 0, 1m, 0m, (int)Positionstyp.Versand } }));
            // The cash payment of 23.80 is booked on order 21 under the receipt's method name.
            Assert.That(Eingefuegt("tZahlung (", "fBetrag", "cName", "kBestellung"), Is.EqualTo(new[] { new object[] { 23.80m, "Bar", 21 } }));
            // The till's order is kept before the import (its Wawi order not yet known), then given the Wawi order 21.
            var mapping = _fake.Sent("INSERT INTO [Pos].[tAuftragMapping]").Single();
            // The mapping is inserted before the import, so its AuftragId is 0; PosAuftragId is
            // the receipt's ExternalId 700.
            Assert.That(new[] { "PosAuftragId", "ShopSubShopId", "AuftragId" }.Select(name => Parameter(mapping, name)), Is.EqualTo(new object[] { 700, 1, 0 }));
            var zugeordnet = _fake.Sent("UPDATE [Pos].[tAuftragMapping]").Single();
            // The mapping 15 is then given the Wawi order 21.
            Assert.That(new[] { "Id", "AuftragId" }.Select(name => Parameter(zugeordnet, name)), Is.EqualTo(new object[] { 15, 21 }));
            // The till's line 801 is kept beside the Wawi's position 31.
            var position = _fake.Sent("UPDATE [Pos].[tAuftragPositionMapping]").Single();
            Assert.That(new[] { "AuftragPositionId", "PosAuftragPositionId", "ShopSubShopId" }.Select(name => Parameter(position, name)), Is.EqualTo(new object[] { 31, 801, 1 }));
        }

        [Test]
        public void CreateOrUpdatePosAuftrag_AnswersWarning_AndCreatesNothing_WhenTheTillsOrderIsMappedAlready()
        {
            // Any select on Pos.tAuftragMapping answers order 21 for till order 700, so the
            // receipt counts as already imported.
            _antwort = (sql, p) => sql.Contains("FROM Pos.tAuftragMapping") ? FakeConnection.Row("kAuftrag", 21, "kPosAuftrag", 700) : null;

            var result = Anlegen(Bon());

            Assert.That((result.Status, result.Message), Is.EqualTo(("WARNING", "Der Auftrag wurde bereits importiert")));
            // The lookup's text starts with a newline and a tab; the match depends on that exact
            // layout.
            var abfrage = _fake.Sent("\nSELECT\n\ttAuftragMapping.kAuftrag").Single();
            // The lookup is by the receipt's key 700 and sub-shop 1.
            Assert.That((abfrage["@kPosAuftrag"], abfrage["@ShopSubShopId"]), Is.EqualTo((700, 1)));
            Assert.That(_fake.Sent("INSERT INTO [Pos].[tAuftragMapping]"), Is.Empty);
            Assert.That(_fake.Sent("INSERT INTO Verkauf.tAuftrag ("), Is.Empty);
        }

        [Test]
        public void CreateOrUpdatePosAuftrag_WritesTheTillsOrderAnewIntoItsWawiOrder_AndDeletesThePositionsTheTillNoLongerHolds()
        {
            // The Wawi order AU-21 holds the position 31 of the till's line and a position 30 that the till's order no longer holds.
            _antwort = (sql, p) => sql.StartsWith("SELECT * FROM Verkauf.tAuftragPosition WHERE kAuftrag", StringComparison.Ordinal) ? Positionen(30, 31)
                : sql.StartsWith("SELECT COUNT(*) FROM Verkauf.tAuftrag", StringComparison.Ordinal) ? FakeConnection.Row("n", 1)
                : sql.StartsWith("SELECT * FROM Verkauf.tAuftrag WHERE cAuftragsNr", StringComparison.Ordinal) && Equals(p["@cAuftragsNr"], "AU-21")
                    ? FakeConnection.Row("kAuftrag", 21, "cAuftragsNr", "AU-21", "cExterneAuftragsnummer", "BON-7", "kFirma", 1, "nType", 1, "kShop", 3) : null;
            var bon = Bon();
            // ExternalId 0 and OrderId 21: the receipt names its Wawi order, and its one line
            // names position 31.
            bon.ExternalId = 0;
            bon.OrderId = 21;
            bon.OrderNumber = "AU-21";
            bon.OrderItems[0].OrderPositionId = 31;

            // The Wawi order 21 is passed in as well.
            var result = Anlegen(bon, new prireTec.classes.solsaTec.Verkauf.cylatroAuftrag { kAuftrag = 21, cAuftragsNr = "AU-21" });

            Assert.That(result.Status, Is.EqualTo("OK"));
            // Only position 30, which no receipt line names, is deleted.
            Assert.That(_fake.Sent("DELETE FROM Verkauf.tAuftragPosition").Select(p => p["@pk0"]), Is.EqualTo(new object[] { 30 }));
            Assert.That(_fake.Sent("INSERT INTO Verkauf.tAuftrag ("), Is.Empty);
            // Order 21 is updated in place; no new order is inserted.
            Assert.That(_fake.Sent("UPDATE Verkauf.tAuftrag SET").Select(p => p["@pk0"]), Is.EqualTo(new object[] { 21 }));
            // Distinct, since position 31 may be updated more than once during the steps.
            Assert.That(_fake.Sent("UPDATE Verkauf.tAuftragPosition SET").Select(p => p["@pk0"]).Distinct(), Is.EqualTo(new object[] { 31 }));
        }

        [Test]
        public void CreateOrUpdatePosAuftrag_BooksWhatTheTillTookBackIntoTheShopsReturnsPlace_AndAddsNoPickupLine()
        {
            // The POS shop 3 takes returns into place 22 of warehouse 2; the cup A-5 is a stock article.
            _antwort = (sql, p) => sql.StartsWith("SELECT tShop.kWarenlagerAusgang, tShop.kWarenlagerRetoure", StringComparison.Ordinal)
                    ? FakeConnection.Row("kWarenlagerAusgang", 2, "kWarenlagerRetoure", 2, "kWarenlagerRetourePlatz", 22, "nWarenlagerRetourePlatztyp", 0)
                : sql.StartsWith("SELECT * FROM dbo.tArtikel WHERE cArtNr", StringComparison.Ordinal)
                    ? FakeConnection.Row("kArtikel", 5, "cArtNr", "A-5", "cName", "Tasse", "cLagerAktiv", "Y", "kStueckliste", 0)
                : sql.StartsWith("INSERT INTO tWarenLagerEingang (", StringComparison.Ordinal) ? FakeConnection.Row("kWarenLagerEingang", 703) : null;
            var bon = Bon();
            // One cup is taken back.
            bon.OrderItems[0].IsReturn = 1;
            bon.OrderItems[0].Quantity = 1;

            var result = Anlegen(bon);

            Assert.That(result.Status, Is.EqualTo("OK"));
            var eingang = _fake.Sent("INSERT INTO tWarenLagerEingang (").Single();
            // Article 5, 1.0 as a double, place 22 from the shop's returns setting, booked with
            // the Retoure type.
            Assert.That(new[] { eingang["@kArtikel"], eingang["@fAnzahl"], eingang["@kWarenLagerPlatz"], eingang["@kBuchungsart"] },
                Is.EqualTo(new object[] { 5, 1.0, 22, (int)prireTec.classes.solsaTec.cylatroBuchungsartBase.Buchungsart.Retoure }));
            // The returned line is stored with the negative quantity -1, and it is the only
            // position inserted: no pickup line.
            Assert.That(Eingefuegt("Verkauf.tAuftragPosition ([kArtikel]", "cName", "fAnzahl"), Is.EqualTo(new[] { new object[] { "Tasse", -1m } }));
        }

        [Test]
        public void CreateOrUpdatePosAuftrag_DeletesTheTillsMappingAgain_WhenBookingWhatTheTillTookBackFails()
        {
            // The same shop and article as above, but the stock entry insert throws.
            _antwort = (sql, p) => sql.StartsWith("SELECT tShop.kWarenlagerAusgang, tShop.kWarenlagerRetoure", StringComparison.Ordinal)
                    ? FakeConnection.Row("kWarenlagerAusgang", 2, "kWarenlagerRetoure", 2, "kWarenlagerRetourePlatz", 22, "nWarenlagerRetourePlatztyp", 0)
                : sql.StartsWith("SELECT * FROM dbo.tArtikel WHERE cArtNr", StringComparison.Ordinal)
                    ? FakeConnection.Row("kArtikel", 5, "cArtNr", "A-5", "cName", "Tasse", "cLagerAktiv", "Y", "kStueckliste", 0)
                : sql.StartsWith("INSERT INTO tWarenLagerEingang (", StringComparison.Ordinal) ? throw new InvalidOperationException("Datenbank voll") : (DataTable)null;
            var bon = Bon();
            bon.OrderItems[0].IsReturn = 1;
            bon.OrderItems[0].Quantity = 1;

            // This failure leaves CreateOrUpdatePosAuftrag as an exception rather than as an ERROR
            // result.
            Assert.That(() => Anlegen(bon), Throws.InvalidOperationException.With.Message.EqualTo("Datenbank voll"));
            // The mapping 15 kept before the import is gone, so the next try imports the till's order.
            Assert.That(_fake.Sent("DELETE FROM [Pos].[tAuftragMapping]").Select(p => Parameter(p, "Id")), Is.EqualTo(new object[] { 15 }));
            // The return is booked before the order insert, which is never reached.
            Assert.That(_fake.Sent("INSERT INTO Verkauf.tAuftrag ("), Is.Empty);
        }

        /// <summary>The Wawi order 21's positions of the keys (one cup each at 10.00 net).</summary>
        private static DataTable Positionen(params int[] keys)
        {
            // The first key's row sets the columns; each further key adds a row with its values in
            // the same column order.
            var tabelle = FakeConnection.Row("kAuftragPosition", keys[0], "kAuftrag", 21, "fAnzahl", 1m, "fVkNetto", 10m, "fMwSt", 19m, "fRabatt", 0m);
            foreach (int key in keys.Skip(1))
                tabelle.Rows.Add(key, 21, 1m, 10m, 19m, 0m);
            return tabelle;
        }

        [Test]
        public void CreateOrUpdatePosAuftrag_AnswersTheImportsError_AndDeletesTheTillsMappingAgain()
        {
            // The order insert throws.
            _antwort = (sql, p) => sql.StartsWith("INSERT INTO Verkauf.tAuftrag (", StringComparison.Ordinal) ? throw new InvalidOperationException("Datenbank voll") : (DataTable)null;

            var result = Anlegen(Bon());

            // Here the failure comes back as ERROR carrying the exception's message instead of
            // being thrown.
            Assert.That(result.Status, Is.EqualTo("ERROR"));
            Assert.That(result.Message, Does.Contain("Datenbank voll"));
            var geloescht = _fake.Sent("DELETE FROM Pos.tAuftragMapping").Single();
            // The mapping is deleted by the till's key 700 and sub-shop 1, and no queue entry is
            // written.
            Assert.That((Parameter(geloescht, "PosAuftragId"), Parameter(geloescht, "ShopSubShopId")), Is.EqualTo((700, 1)));
            Assert.That(_fake.Sent("INSERT INTO [Pos].[tQueue]"), Is.Empty);
        }

        [Test]
        public void CreateOrUpdatePosAuftrag_AnswersErrorOfAFailingStep_AndItsQueueEntryKeepsTheWawiOrder()
        {
            // Reading the order's positions fails, which happens only after the order insert.
            _antwort = (sql, p) => sql.StartsWith("SELECT * FROM Verkauf.tAuftragPosition WHERE kAuftrag", StringComparison.Ordinal) ? throw new InvalidOperationException("Verbindung verloren") : (DataTable)null;

            var result = Anlegen(Bon());

            Assert.That((result.Status, result.Message), Is.EqualTo(("ERROR", "Verbindung verloren")));
            Assert.That(_fake.Sent("INSERT INTO Verkauf.tAuftrag ("), Is.Not.Empty, "the import is not undone");
            var eintrag = _fake.Sent("INSERT INTO [Pos].[tQueue]").Single();
            // The queue entry keeps shop 3, order 21 and RoundingErrorCorrection as the failed
            // step, so that step is the first to read the positions.
            Assert.That(new[] { "ShopId", "AuftragId", "FailedStep" }.Select(name => Parameter(eintrag, name)), Is.EqualTo(new object[] { 3, 21, (int)PosStepType.RoundingErrorCorrection }));
        }

        /// <summary>
        /// The till's customer K-7 and what the POS order mapping asks beyond <see cref="Wawi"/>: the till's customer numbers of shop 3
        /// (sub-shop 1's K-7 is customer 12, sub-shop 2's customer 13), the cup A-5 as an article of a free-text variation with the
        /// values red and blue, the pickup at a price, the next customer number, the keys of the variation and the voucher redemption written.
        /// </summary>
        private static DataTable Kasse(string sql, IDictionary<string, object> p)
        {
            // The pickup at 5.95 gross (19 % VAT).
            if (sql.Contains("tversandart") || sql.Contains("tVersandArt"))
                return FakeConnection.Row("kVersandArt", 6, "cName", "Selbstabholer", "fPrice", 5.95, "fMwSt", 19.0);
            if (sql.StartsWith("SELECT * FROM tInetKundeShop WHERE kShop", StringComparison.Ordinal))
            {
                // Two links for one number: "k-7" in sub-shop 1 to customer 12, and "K-7" in
                // sub-shop 2 to customer 13.
                var zuordnungen = FakeConnection.Row("kInetKunde", 4, "kShop", 3, "kSubShop", 1, "kKunde", 12, "cShopKundenNr", "k-7");
                // The sub-shop 2 row has kInetKunde 9, the shop's highest, which a new link's 10
                // follows.
                zuordnungen.Rows.Add(9, 3, 2, 13, "K-7");
                return zuordnungen;
            }
            if (sql.StartsWith("SELECT * FROM tKunde WHERE [kKunde]", StringComparison.Ordinal) && Equals(p["@pk0"], 12))
                return FakeConnection.Row("kKunde", 12, "cKundenNr", "K-12", "cName", "Maier", "cISO", "DE", "kKundenGruppe", 2, "kSprache", 1);
            // Any customer key is echoed back with the number "K-" plus that key.
            if (sql.StartsWith("SELECT TOP(1) * FROM [Kunde].[lvKundenDaten] WHERE [Kunde].[lvKundenDaten].kKunde", StringComparison.Ordinal))
                return FakeConnection.Row("kKunde", p["@Id"], "cKundenNr", "K-" + p["@Id"], "cName", "Maier", "cISO", "DE", "cLand", "Deutschland");
            // The next customer number, K-100, for a newly created cash customer.
            if (sql.StartsWith("EXEC [spGetNextNummer] @cName = 'Kunde'", StringComparison.Ordinal))
                return FakeConnection.Row("cNummer", "K-100");
            // Article 5 has one variation, 70, of type FREIFELD.
            if (sql.StartsWith("SELECT COUNT(*) FROM teigenschaft", StringComparison.Ordinal) && Equals(p["@kArtikel"], 5))
                return FakeConnection.Row("n", 1);
            if (sql.StartsWith("SELECT * FROM dbo.tEigenschaft WHERE kArtikel", StringComparison.Ordinal) && Equals(p["@kArtikel"], 5)
                || sql.StartsWith("SELECT TOP(1) * FROM [teigenschaft] WHERE [teigenschaft].kEigenschaft", StringComparison.Ordinal) && Equals(p["@Id"], 70))
                return FakeConnection.Row("kEigenschaft", 70, "kArtikel", 5, "cTyp", "FREIFELD");
            // The cup's variation values in the standard language.
            if (sql.Contains("AS kProduct") && !Equals(p["@ProductId"], 5))
                return new DataTable();
            // The cup 5 has two values; any other product got an empty table from the check just
            // before.
            if (sql.Contains("AS kProduct"))
            {
                // Rot (71) with a 0.5 surcharge, and Blau (72) without one.
                var werte = FakeConnection.Row("kProduct", 5, "kEigenschaft", 70, "cVariantName", "Rot", "kEigenschaftWert", 71, "cArtNr", "A-5", "cEigenschaftName", "Farbe", "cEigenschaftWertName", "Rot", "fAufpreis", 0.5m);
                werte.Rows.Add(5, 70, "Blau", 72, "A-5", "Farbe", "Blau", 0m);
                return werte;
            }
            if (sql.StartsWith("INSERT INTO Verkauf.tAuftragPositionEigenschaft", StringComparison.Ordinal))
                return FakeConnection.Row("k", 41);
            if (sql.StartsWith("INSERT INTO [dbo].[tVoucherEinloesungen]", StringComparison.Ordinal))
                return FakeConnection.Row("kVoucherEinloesungen", 77);
            // The till's outgoing warehouse 1 with its place 2 (the delivery of an order the till lets deliver).
            if (sql.StartsWith("SELECT tShop.kWarenlagerAusgang", StringComparison.Ordinal))
                return FakeConnection.Row("kWarenlagerAusgang", 1, "kWarenlagerRetoure", 1, "kWarenlagerRetourePlatz", 0, "nWarenlagerRetourePlatztyp", 0);
            // The delivery's warehouse 1 and place 2.
            if (sql.StartsWith("SELECT tWarenLagerPlatz.kWarenLager AS WarenlagerId", StringComparison.Ordinal))
                return FakeConnection.Row("WarenlagerId", 1, "WarenlagerPlatzId", 2);
            if (sql.StartsWith("SELECT ISNULL((SELECT SUM(fAnzahlOffen) FROM Versand.vBestellPosLieferInfo", StringComparison.Ordinal))
                return FakeConnection.Row("fOffen", 0m);
            return null;
        }

        /// <summary>The till's receipt of its customer K-7: the cup in red, and a voucher G-1 that the voucher cloud booked as U-1.</summary>
        private static OrderEntity BonDesKunden()
        {
            var bon = Bon();
            // K-7 in upper case matches sub-shop 1's "k-7" only when case is ignored.
            bon.CustomerNumber = "K-7";
            // "rot" in lower case is matched against the stored value Rot.
            bon.OrderItems[0].ItemVariations = new List<CustomerOrderItemVariation> { new CustomerOrderItemVariation { Variation = "rot" } };
            // A voucher line without Sku, 20 both net and gross.
            bon.OrderItems.Add(new CustomerOrderItem { ExternalId = 802, Name = "Gutschein", Quantity = 1, Price = 20m, PriceGross = 20m, VoucherData = new OrderItemVoucherData { VoucherId = "G-1", VoucherUsageId = "U-1" } });
            return bon;
        }

        [Test]
        public void CreateOrUpdatePosAuftrag_SavesTheOrderForTheCustomerOfTheTillsNumberInItsSubShop_WithTheChosenVariationAndTheVoucher()
        {
            // Kasse answers first; Wawi still answers whatever Kasse leaves null.
            _antwort = Kasse;

            Assert.That(Anlegen(BonDesKunden()).Status, Is.EqualTo("OK"));

            // Sub-shop 1 links the till's number (in other case) to customer 12; sub-shop 2's link to 13 does not count. The till asks
            // for neither delivery nor invoice: a POS order, read-only, its invoice outside the Wawi.
            Assert.That(Eingefuegt("Verkauf.tAuftrag (", "kKunde", "kPlattform", "nIstReadOnly", "nIstExterneRechnung").Single(), Is.EqualTo(new object[] { 12, 10, 2, 1 }));
            // Customer 12 is used as found: no customer or link is inserted. The pickup asserted
            // next is 5.95 gross at 19 %, so 5.95 / 1.19 = 5.00 net.
            Assert.That(_fake.Sent("INSERT INTO tKunde").Concat(_fake.Sent("INSERT INTO tInetKundeShop")), Is.Empty);
            // The pickup that the creation adds names its net price only: its gross one is the net price with the VAT.
            Assert.That(Eingefuegt("Verkauf.tAuftragPosition ([kArtikel]", "cName", "kArtikel", "nType", "fVkNetto"),
                Is.EqualTo(new[] { new object[] { "Tasse", 5, (int)Positionstyp.Artikel, 10m }, new object[] { "Gutschein", 0, (int)Positionstyp.Gutschein, 20m }, new object[] { "Selbstabholer", 0, (int)Positionstyp.Versand, 5m } }));
            // The chosen "rot" is saved as value 71 Rot with its 0.5 surcharge, as a double.
            Assert.That(Eingefuegt("Verkauf.tAuftragPositionEigenschaft", "kEigenschaftWert", "cWert", "fAufpreisNetto").Single(), Is.EqualTo(new object[] { 71, "Rot", 0.5 }));
            var einloesung = _fake.Sent("INSERT INTO [dbo].[tVoucherEinloesungen]").Single();
            // The voucher line's ids G-1 and U-1 and its 20 are written as a redemption.
            Assert.That(new[] { "VoucherId", "UsageId", "Amount" }.Select(name => Parameter(einloesung, name)), Is.EqualTo(new object[] { "G-1", "U-1", 20m }));
        }

        [Test]
        public void CreateOrUpdatePosAuftrag_CreatesACashCustomerOfTheNextNumber_AndLinksItToTheSubShop_WhereNoCustomerHasTheTillsNumber()
        {
            // The number lookup finds no one, so the customer has to be found another way or
            // created.
            _antwort = (sql, p) => sql.StartsWith("SELECT * FROM tKunde WHERE cKundenNr", StringComparison.Ordinal) ? new DataTable() : Kasse(sql, p);
            var bon = BonDesKunden();
            bon.CustomerNumber = "K-99";
            // With a mail address given, the customer is searched by mail.
            bon.BillingAddress.EMail = "eva@example.org";

            Assert.That(Anlegen(bon).Status, Is.EqualTo("OK"));

            Assert.That(_fake.Sent("SELECT * FROM Kunde.lvKundenDaten WHERE cEMail").Single()["@cMail"], Is.EqualTo("eva@example.org"));
            // The new customer takes the number K-100 from spGetNextNummer, the origin Kasse and
            // the cash-customer flag 1.
            Assert.That(Eingefuegt("tKunde (", "cKundenNr", "cHerkunft", "nKassenkunde", "cMail").First(), Is.EqualTo(new object[] { "K-100", "Kasse", 1, "eva@example.org" }));
            // The link's number follows the highest of the whole shop (9, of sub-shop 2).
            Assert.That(Eingefuegt("tInetKundeShop (", "kInetKunde", "kShop", "kSubShop", "kKunde", "cShopKundenNr").Single(), Is.EqualTo(new object[] { 10, 3, 1, 11, "K-99" }));
            // The order takes customer 11, the key that Wawi answers for the tKunde insert.
            Assert.That(Eingefuegt("Verkauf.tAuftrag (", "kKunde").Single(), Is.EqualTo(new object[] { 11 }));
        }

        [Test]
        public void ACustomerWithoutMail_IsFoundByNamePlaceAndZipCode_AndTheFirstHalfOfTheStreetWithItsNumber()
        {
            // Customer 14 Maier, Berlin 10115, keeps the street as "Hauptstraße 12"; another Maier lives in Hamburg.
            _antwort = (sql, p) => sql.StartsWith("SELECT * FROM tKunde WHERE cKundenNr", StringComparison.Ordinal) ? new DataTable()
                : sql.StartsWith("SELECT * FROM Kunde.lvKundenDaten WHERE cName", StringComparison.Ordinal) ? Kunden()
                : sql.StartsWith("SELECT * FROM tKunde WHERE [kKunde]", StringComparison.Ordinal) && Equals(p["@pk0"], 14) ? FakeConnection.Row("kKunde", 14, "cKundenNr", "K-14", "cName", "Maier", "kKundenGruppe", 2, "kSprache", 1)
                : Kasse(sql, p);
            var bon = BonDesKunden();
            bon.CustomerNumber = "K-99";
            // "Hauptstrasse 12" differs from the stored "Hauptstraße 12" at ss versus ß; both
            // begin with "Hauptst" and end in 12.
            bon.BillingAddress.Street = "Hauptstrasse 12";

            Assert.That(Anlegen(bon).Status, Is.EqualTo("OK"));

            // The search uses the last name from the billing address.
            Assert.That(_fake.Sent("SELECT * FROM Kunde.lvKundenDaten WHERE cName").Single()["@cName"], Is.EqualTo("Maier"));
            // Customer 14 in Berlin 10115 is chosen over customer 16 in Hamburg, who has the same
            // name and street.
            Assert.That(Eingefuegt("Verkauf.tAuftrag (", "kKunde").Single(), Is.EqualTo(new object[] { 14 }));
            Assert.That(_fake.Sent("INSERT INTO tKunde ([cName]"), Is.Empty);
            // The customer found has no link in the sub-shop yet: the till's number is linked to it.
            Assert.That(Eingefuegt("tInetKundeShop (", "kKunde", "cShopKundenNr").Single(), Is.EqualTo(new object[] { 14, "K-99" }));
        }

        private static DataTable Kunden()
        {
            // The Hamburg customer is the first row, so the match is not simply the first row
            // found.
            var kunden = FakeConnection.Row("kKunde", 16, "cName", "Maier", "cStrasse", "Hauptstraße 12", "cPLZ", "20095", "cOrt", "Hamburg");
            kunden.Rows.Add(14, "Maier", "Hauptstraße 12", "10115", "Berlin");
            return kunden;
        }

        [Test]
        public void ATillPaymentThatRedeemedAVoucher_IsBookedAsAVoucherRedemption_OthersAsPaymentsOfTheReceipt()
        {
            _antwort = Kasse;
            var bon = BonDesKunden();
            // A second payment that redeemed voucher G-2 for 5, with its own transaction id T-2.
            bon.Payments.Add(new PaymentEntity { Amount = 5m, PaymentMethodName = "Bar", VoucherId = "G-2", VoucherUsageId = "U-2", ExternalTransactionId = "T-2" });

            Assert.That(Anlegen(bon).Status, Is.EqualTo("OK"));

            // The receipt's cash payment takes BON-7 as its transaction id, having none of its
            // own, and type 0; the voucher payment keeps T-2 and gets type 6. Convert.ToInt32 lets
            // the type compare whatever numeric type was recorded.
            Assert.That(Eingefuegt("tZahlung (", "fBetrag", "cExternalTransactionId", "nZahlungstyp").Take(2).Select(z => new[] { z[0], z[1], Convert.ToInt32(z[2]) }),
                Is.EqualTo(new[] { new object[] { 23.80m, "BON-7", 0 }, new object[] { 5m, "T-2", 6 } }));
            // The redemption with usage U-2 is picked out from the voucher line's G-1 redemption.
            var einloesung = _fake.Sent("INSERT INTO [dbo].[tVoucherEinloesungen]").Single(e => Equals(Parameter(e, "UsageId"), "U-2"));
            // ZahlungsartId 4 is the cash method's key from tZahlungsart.
            Assert.That(new[] { "VoucherId", "Amount", "ZahlungsartId" }.Select(name => Parameter(einloesung, name)), Is.EqualTo(new object[] { "G-2", 5m, 4 }));
        }

        [Test]
        public void TheTillsShippingAddress_IsTheOrdersWhereItNamesAStreet_ElseTheBillingAddressIs()
        {
            _antwort = Kasse;
            var bon = BonDesKunden();
            // A shipping address with a street.
            bon.ShippingAddress = new CustomerOrderShippingAddress { LastName = "Maier", Street = "Nebenweg 3", City = "Berlin", CountryIso = "DE" };
            var ohneStrasse = BonDesKunden();
            // A shipping address without a street.
            ohneStrasse.ShippingAddress = new CustomerOrderShippingAddress { LastName = "Kiosk", City = "Potsdam" };

            Assert.That(Anlegen(bon).Status, Is.EqualTo("OK"));
            // After sorting by type and then street, the street-less receipt's shipping address
            // shows the billing address Hauptstr. 1, and both billing addresses are the receipt's.
            Assert.That(Anlegen(ohneStrasse).Status, Is.EqualTo("OK"));

            // The shipping address (nTyp 0) and the billing address (nTyp 1) of each order.
            Assert.That(Eingefuegt("Verkauf.tAuftragAdresse (", "nTyp", "cName", "cStrasse", "cOrt").Select(a => new[] { Convert.ToInt32(a[0]), a[1], a[2], a[3] }).OrderBy(a => a[0]).ThenBy(a => a[2]),
                Is.EqualTo(new[] { new object[] { 0, "Maier", "Hauptstr. 1", "Berlin" }, new object[] { 0, "Maier", "Nebenweg 3", "Berlin" }, new object[] { 1, "Maier", "Hauptstr. 1", "Berlin" }, new object[] { 1, "Maier", "Hauptstr. 1", "Berlin" } }));
        }

        [Test]
        public void ATillOrderToBeDelivered_IsAnOpenWawiOrder_OnTheWawisOwnPlatformWhereTheTillImportsItAsSuch()
        {
            _antwort = Kasse;
            var bon = BonDesKunden();
            // Only ImportAsWawiOrder is set in the new settings.
            bon.Settings = new OrderSettings { ImportAsWawiOrder = true };

            Assert.That(Anlegen(bon).Status, Is.EqualTo("OK"));

            // Platform 1 and both flags 0, against 10, 2 and 1 for the till order of the first
            // customer test.
            Assert.That(Eingefuegt("Verkauf.tAuftrag (", "kPlattform", "nIstReadOnly", "nIstExterneRechnung").Single(), Is.EqualTo(new object[] { 1, 0, 0 }));
        }

        [Test]
        public void ALineOfAnArticleWithChosenVariations_IsSavedAsAFreeLine_WithTheReasonBeforeTheTillsNote()
        {
            // The variation is a SELECTBOX here instead of a free-text field; everything else
            // comes from Kasse.
            _antwort = (sql, p) => sql.StartsWith("SELECT * FROM dbo.tEigenschaft WHERE kArtikel", StringComparison.Ordinal) ? FakeConnection.Row("kEigenschaft", 70, "kArtikel", 5, "cTyp", "SELECTBOX") : Kasse(sql, p);
            var bon = BonDesKunden();
            // The note starts with a space, which separates it from the reason text placed before
            // it.
            bon.OrderItems[0].Note = " (Geschenk)";

            Assert.That(Anlegen(bon).Status, Is.EqualTo("OK"));

            Assert.That(Eingefuegt("Verkauf.tAuftragPosition ([kArtikel]", "kArtikel", "nType", "cHinweis").First(),
                Is.EqualTo(new object[] { 0, (int)Positionstyp.Freiposition, "Korrigiert zu Freiposition durch POS-Import (Grund: Variationsartikel ohne Variationen) (Geschenk)" }));
            // No variation value is written for the free line.
            Assert.That(_fake.Sent("INSERT INTO Verkauf.tAuftragPositionEigenschaft"), Is.Empty);
        }

        /// <summary>The values of the columns in each INSERT INTO that begins with the text (its columns listed, values as @p0, @p1, …).</summary>
        private List<object[]> Eingefuegt(string start, params string[] columns)
        {
            // The record is locked while its statements are read.
            lock (_fake.Statements)
                return _fake.Statements.Where(s => s.Key.StartsWith("INSERT INTO " + start, StringComparison.Ordinal)).Select(s =>
                {
                    // Split on '(' and ')' takes the text inside the first pair, the column list;
                    // for example "[fBetrag], [cName], [kBestellung]" gives the indexes 0, 1 and
                    // 2.
                    var spalten = s.Key.Split('(', ')')[1].Split(new[] { ", " }, StringSplitOptions.None).ToList();
                    // The index of "[fBetrag]" then names the parameter "@p0"; the start text must
                    // reach past the table name, so that the first parenthesis is the column list.
                    return columns.Select(column => s.Value["@p" + spalten.IndexOf("[" + column + "]")]).ToArray();
                }).ToList();
        }

        /// <summary>The value a statement on an entity (its members as parameters) sent for the member.</summary>
        private static object Parameter(IDictionary<string, object> parameter, string name) => parameter.TryGetValue("@" + name, out var wert) ? wert : parameter[name];
    }
}
