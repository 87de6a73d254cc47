/*
 * Runs the two label connectors against a FakeConnection that answers the delivery note, the
 * order, the Amazon user, one interface setting and the column-only schemas of tVersand and
 * tShippingMessage. Each test then reads back the message row the connector inserted, the tVersand
 * columns it updated, or which statements it sent. The order row's nPremiumVersand is read from a
 * field each test sets first, so one fake serves both the Prime and the non-Prime cases. Every
 * test uses the package from Paket, kVersand 40 on delivery note 30. The fake links that note to
 * order 20 and Amazon user 7.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CYLATRO.Database;
using melveFen.Classes.CylatroShippingService;
using melveFen.WawiKern;
using NSubstitute;
using NUnit.Framework;
using prireTec;
using prireTec.classes.Models.Shipping;
using prireTec.classes.solsaTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The labels of the sales window's label action, with the services of the core's container, on the record layer's
    /// faked connection: Amazon's seller-fulfilled Prime labels (AmazonSfpConnector): a Prime order's package whose label
    /// Amazon does not sell stays unsent with the error logged; a package of an order that is not Prime buys no label; a
    /// label whose purchase Amazon has not finished (no shipment id) cannot be cancelled yet. The
    /// shipping cloud's labels (CylatroShippingConnector): without the shipping-labels licence a package that is not Prime
    /// gets none.
    /// </summary>
    [TestFixture]
    public class AmazonSfpVersandetikettTests
    {
        /// <summary>
        /// Restored in TearDown so later fixtures do not keep the fake.
        /// </summary>
        private Func<System.Data.Common.DbConnection> _verbindung;
        /// <summary>
        /// Kept as a field so tests can query the statements it recorded (Inserted, Updated, Sent).
        /// </summary>
        private FakeConnection _fake;
        /// <summary>
        /// Read inside the callback each time the order is queried, not when the fake is built.
        /// Setting it at the start of a test before the connector runs is therefore enough.
        /// </summary>
        private int _nPremiumVersand;

        [SetUp]
        public void SetUp()
        {
            _verbindung = DB.Verbindung;
            _fake = new FakeConnection((sql, parameters) =>
            {
                // kLieferschein 30 matches Paket, and kBestellung 20 leads to the order row below.
                if (sql.StartsWith("SELECT * FROM tLieferschein WHERE"))
                    return FakeConnection.Row("kLieferschein", 30, "kBestellung", 20);
                // kAmazonUser 7 matches the pf_user row below.
                if (sql.StartsWith("SELECT * FROM Verkauf.tAuftrag WHERE"))
                    return FakeConnection.Row("kAuftrag", 20, "kBestellung", 20, "kFirma", 1, "cAuftragsNr", "AU-20", "nPremiumVersand", _nPremiumVersand, "kAmazonUser", 7);
                if (sql.StartsWith("SELECT * FROM pf_user WHERE"))
                    return FakeConnection.Row("kUser", 7, "cName", "Amazon.de");
                // The only interface setting offered. The non-Prime test checks that this query is
                // never sent.
                if (sql.StartsWith("SELECT cKey, cValue FROM tVersandschnittstellenkonfiguration"))
                    return FakeConnection.Row("cKey", "Amazon.PrintErrorLabel", "cValue", "False");
                // Exact equality, not prefix: TOP 0 asks only for the table's columns, so a
                // column-only table from Tabelle is the answer.
                if (sql == "SELECT TOP 0 * FROM tVersand")
                    return Tabelle("kVersand", "kLieferschein", "kVersandArt", "nStatus", "dVersendet", "cIdentCode", "cShipmentId", "cShipmentOrderId", "cEnclosedReturnIdentCode", "nViaAmazonMWS");
                if (sql == "SELECT TOP 0 * FROM Shipping.tShippingMessage")
                    return Tabelle("kShippingMessage", "kVersand", "dZeitstempel", "cMessageContent", "cMessageShort", "nMessageType", "nMessageSource", "cMessageCode", "cRequestId", "nTranslated");
                // The message insert is answered with a key row, so the insert appears to succeed.
                if (sql.StartsWith("INSERT INTO Shipping.tShippingMessage"))
                    return FakeConnection.Row("k", 1);
                if (sql.StartsWith("SELECT COUNT(*) FROM tVersand"))
                    return FakeConnection.Row("n", 1);
                // Any other statement gets null.
                return null;
            });
            DB.Verbindung = () => _fake;
            // Started after the factory is swapped, so the startup and the connectors built later
            // use the fake.
            WawiKernStartup.Run(0, false);
        }

        [TearDown]
        public void TearDown()
        {
            DB.Verbindung = _verbindung;
        }

        [Test]
        public void CreateAndPrintLabel_ForAPrimeOrder_WhenAmazonSellsNoLabel_LeavesThePackageUnsent_AndLogsWhy()
        {
            // 1 marks the order as Prime, so the connector gets past the Prime check to the label
            // purchase.
            _nPremiumVersand = 1;

            new AmazonSfpConnector(Substitute.For<IDatabaseConnection>()).CreateAndPrintLabel(new List<IShippingVersandPaket> { Paket() });

            // The logged message belongs to package 40. Its status becomes Fehler and its ident
            // code is cleared to empty.
            Assert.That(_fake.Inserted("Shipping.tShippingMessage", "kVersand"), Is.EqualTo(40));
            Assert.That(_fake.Inserted("Shipping.tShippingMessage", "cMessageContent"), Does.Contain("nicht erreichbar"));
            Assert.That(_fake.Updated("tVersand", "nStatus"), Is.EqualTo((int)cylatroVersandBase.CylatroShippingVersandStatus.Fehler));
            Assert.That(_fake.Updated("tVersand", "cIdentCode"), Is.EqualTo(string.Empty));
        }

        [Test]
        public void CreateAndPrintLabel_ForAnOrderThatIsNotPrime_BuysNoLabel_AndLogsThatItIsNoPrimeOrder()
        {
            // 0 makes the order non-Prime, so the connector stops before buying a label.
            _nPremiumVersand = 0;

            new AmazonSfpConnector(Substitute.For<IDatabaseConnection>()).CreateAndPrintLabel(new List<IShippingVersandPaket> { Paket() });

            Assert.That(_fake.Inserted("Shipping.tShippingMessage", "cMessageContent"), Does.Contain("keine Prime-Bestellung"));
            Assert.That(_fake.Updated("tVersand", "nStatus"), Is.EqualTo((int)cylatroVersandBase.CylatroShippingVersandStatus.Fehler));
            // Sent returns the recorded statements that begin with this text, so an empty result
            // means the query was never issued.
            Assert.That(_fake.Sent("SELECT cKey, cValue FROM tVersandschnittstellenkonfiguration"), Is.Empty, "no shipping method settings are read for a label");
        }

        [Test]
        public void DeleteLabel_OfAPackageWithoutAmazonsShipmentId_IsNotCancelled_AndSaysItIsNotFinishedYet()
        {
            _nPremiumVersand = 1;

            // Paket sets no cShipmentId, which is the case under test.
            var antwort = new AmazonSfpConnector(Substitute.For<IDatabaseConnection>()).DeleteLabel(Paket());

            // The answer carries status "-1" and the package's kVersand 40 as text.
            Assert.That(antwort.StatusCode, Is.EqualTo("-1"));
            Assert.That(antwort.ReferenceId, Is.EqualTo("40"));
            Assert.That(antwort.Messages, Is.EqualTo(new[] { "Erstellung immer noch nicht fertig. Es konnte noch nicht storniert werden." }));
            // The answer's message and the logged message must be the same text.
            Assert.That(_fake.Inserted("Shipping.tShippingMessage", "cMessageContent"), Is.EqualTo(antwort.Messages[0]));
        }

        [Test]
        public void CylatroShippingConnector_CreateAndPrintLabel_WithoutTheShippingLabelsLicence_RefusesAPackageThatIsNotPrime_AndLogsIt()
        {
            _nPremiumVersand = 0;

            // Assert.Throws requires exactly System.Exception, not a subclass of it.
            var refusal = Assert.Throws<Exception>(() => new CylatroShippingConnector().CreateAndPrintLabel(new List<IShippingVersandPaket> { Paket() }, false));

            Assert.That(refusal.Message, Does.StartWith("Lizenz für CYLATRO-ShippingLabels fehlt."));
            Assert.That(_fake.Inserted("Shipping.tShippingMessage", "cMessageContent"), Is.EqualTo(refusal.Message));
            // No UPDATE of tVersand at all, so status and ident code stay unchanged.
            Assert.That(_fake.Sent("UPDATE tVersand SET"), Is.Empty, "the package is left as it was");
        }

        /// <summary>
        /// Only the keys the fake links to are set. Shipment ids stay unset.
        /// </summary>
        private static cylatroVersand Paket()
        {
            return new cylatroVersand { kVersand = 40, kLieferschein = 30, kVersandArt = 5 };
        }

        /// <summary>
        /// Builds a table with no rows, where each column gets the default string type of
        /// DataColumnCollection.Add(name).
        /// </summary>
        private static DataTable Tabelle(params string[] spalten)
        {
            var table = new DataTable();
            foreach (string spalte in spalten)
                table.Columns.Add(spalte);
            return table;
        }
    }
}
