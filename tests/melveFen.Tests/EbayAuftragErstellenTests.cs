/*
 * Runs EbayAuftragErstellenTools.AuftraegeErstellen on two substitute sales of one buyer and
 * checks the order, position and transaction SQL it sends to a fake connection. The fake answers
 * lookups by matching SQL text and returns fixed keys for the inserts (order 21, position 31), so
 * the asserts can trace which keys are written back. Message boxes are substituted to answer Yes
 * through a test module loaded into the DI container. Static state the test changes (connection
 * factories, the cached table columns and the message service) is saved first and restored in
 * finally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using melveFen.Classes.Marktplatzverwaltung.Ebay;
using melveFen.Classes.Marktplatzverwaltung.EnumsAndStructs;
using melveFen.WawiKern;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;
using prireTec;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayGeneral;

namespace melveFen.Tests
{
    /// <summary>
    /// The marketplace window's "Aufträge erstellen" on sales without a checkout (EbayAuftragErstellenTools.AuftraegeErstellen):
    /// once the user agrees, the same buyer's sales become one order of the sales core's order service, whose shipping
    /// charges the highest shipping cost in full and each other sale's additional cost. The database is a fake.
    /// </summary>
    [TestFixture]
    public class EbayAuftragErstellenTests
    {
        /// <summary>
        /// Every schema query gets these columns, all typed as string. One list serves every table,
        /// so each table's cached columns are this whole union.
        /// </summary>
        private static readonly string[] Spalten =
        {
            "kKunde", "cKundenNr", "kKundenGruppe", "cEbayName", "cMail", "cLand", "kAdresse", "cVorname", "cName", "cStrasse", "cPLZ", "cOrt",
            "cISO", "kAuftrag", "cAuftragsNr", "kFirma", "cWaehrung", "nType", "kSprache", "kVersandArt", "cExterneAuftragsnummer", "cEbayUsername",
            "kAuftragPosition", "kArtikel", "cArtNr", "fAnzahl", "fVkNetto", "fMwSt", "nTyp", "kEbayTransaction", "cAktiv", "fPrice", "kBestellung", "Status"
        };

        /// <summary>
        /// Registered as a singleton by TestModule; swapped back to the real service after the
        /// test.
        /// </summary>
        private IMessageWindowService _meldungen;

        /// <summary>
        /// Registers whatever _meldungen holds when it is configured; both loads set the field
        /// before calling LoadModules.
        /// </summary>
        private sealed class TestModule : ModuleBase
        {
            private readonly EbayAuftragErstellenTests _test;

            public TestModule(EbayAuftragErstellenTests test) => _test = test;

            public override void Configure(ITypeRegistrar typeRegistrar)
            {
                typeRegistrar.AddSingleton(_test._meldungen);
            }
        }

        /// <summary>
        /// A sale by buyer 3 on site 77 of one unit at 11.90. Only the transaction, the item and
        /// the two shipping costs vary between sales.
        /// </summary>
        private static ICanCreateEbayAuftrag Verkauf(int kTransaction, string itemId, decimal versandkosten, decimal versandkostenWeitere)
        {
            var verkauf = Substitute.For<ICanCreateEbayAuftrag>();
            verkauf.kTransaction.Returns(kTransaction);
            verkauf.kBuyer.Returns(3);
            verkauf.SiteId.Returns(77);
            verkauf.ItemId.Returns(itemId);
            verkauf.Title.Returns("Tasse " + itemId);
            verkauf.TransactionPrice.Returns(11.90m);
            verkauf.QuantityPurchased.Returns(1);
            verkauf.SSS_ShippingService.Returns("DE_DHLPaket");
            verkauf.SSS_ShippingServiceCost.Returns(versandkosten);
            verkauf.SSS_ShippingServiceAdditionalCost.Returns(versandkostenWeitere);
            return verkauf;
        }

        [Test]
        public void AuftraegeErstellen_MakesOneOrderOfTheSameBuyersSales_WithTheHighestShippingInFullAndTheOthersAdditionalCosts()
        {
            var stand = new Verbindungsstand();
            // The static per-table column cache of cylatroObject, reached by reflection.
            var spalten = (System.Collections.IDictionary)typeof(cylatroObject).GetField("dSpaltenJeTabelle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            // The columns other fixtures read stay theirs: cleared for this test's own, put back after it.
            var vorher = new System.Collections.Hashtable(spalten);
            // Emptying the cache makes the code under test read columns from this fake's schema
            // answers instead of from entries other fixtures left behind.
            lock (spalten)
                spalten.Clear();
            var fake = new FakeConnection((sql, p) =>
            {
                // Schema queries (TOP 0) get an empty table carrying all Spalten.
                if (sql.StartsWith("SELECT TOP 0 * FROM", StringComparison.Ordinal))
                {
                    var tabelle = new DataTable();
                    foreach (string spalte in Spalten)
                        tabelle.Columns.Add(spalte, typeof(string));
                    return tabelle;
                }
                if (sql.Contains("FROM ebay_buyer WHERE"))
                    return FakeConnection.Row("kBuyer", 3, "UserID", "anna77", "Name", "Anna Schmidt", "Street", "Hauptstr. 1", "PostalCode", "10115",
                        "CityName", "Berlin", "CountryName", "Deutschland", "Country", "DE");
                if (sql.Contains("FROM ebay_item WHERE"))
                    return FakeConnection.Row("kItem", 4, "kEbayuser", 1, "Currency", "EUR", "SiteID", 77);
                if (sql.Contains("FROM ebay_xx_versandarten WHERE"))
                    return FakeConnection.Row("ShippingService", "DE_DHLPaket", "cDescription", "DHL Paket");
                if (sql.Contains("FROM ebay_user WHERE"))
                    return FakeConnection.Row("kEbayUser", 1, "kFirma", 1);
                if (sql.Contains("ebay_xx_sites"))
                    return FakeConnection.Row("SiteID", 77, "cSprachISO", "ger");
                if (sql.Contains("FROM tSpracheUsed"))
                    return FakeConnection.Row("kSprache", 1, "cISO", "ger", "nStandard", 1);
                if (sql.Contains("FROM tKundenGruppe"))
                    return FakeConnection.Row("kKundenGruppe", 2);
                if (sql.Contains("tWaehrung"))
                    return FakeConnection.Row("kWaehrung", 1, "cEAMapping", "EUR", "fFaktor", 1.0, "nStandard", 1);
                // Every count query answers 0.
                if (sql.StartsWith("SELECT COUNT(*)", StringComparison.Ordinal))
                    return FakeConnection.Row("n", 0);
                if (sql.StartsWith("SELECT tLand.cISO, tFirma.cUSTID FROM tFirma", StringComparison.Ordinal))
                    return FakeConnection.Row("cISO", "DE", "cUSTID", "DE123456789");
                if (sql.Contains("FROM tFirma"))
                    return FakeConnection.Row("kFirma", 1, "cName", "Muster GmbH", "cLandISO", "DE");
                // Each insert answers a fixed key; the order key 21 reappears in the transaction
                // updates checked below.
                if (sql.StartsWith("INSERT INTO tKunde", StringComparison.Ordinal))
                    return FakeConnection.Row("k", 11);
                if (sql.StartsWith("INSERT INTO tAdresse", StringComparison.Ordinal))
                    return FakeConnection.Row("k", 12);
                if (sql.StartsWith("INSERT INTO tVersandArt", StringComparison.Ordinal))
                    return FakeConnection.Row("k", 6);
                if (sql.StartsWith("INSERT INTO Verkauf.tAuftrag (", StringComparison.Ordinal))
                    return FakeConnection.Row("k", 21);
                if (sql.StartsWith("INSERT INTO Verkauf.tAuftragPosition", StringComparison.Ordinal))
                    return FakeConnection.Row("k", 31);
                return null;
            });
            var verbindung = DB.Verbindung;
            var verbindungen = DbConnectionManager.ConnectionFactory;
            DB.Verbindung = () => fake;
            DbConnectionManager.ConnectionFactory = _ => fake;
            DB.SetupConnection("localhost", "eazybusiness", "sa", "", 1);
            _meldungen = Substitute.For<IMessageWindowService>();
            // Both ShowMessage overloads answer Yes for any arguments, so the confirmation step
            // goes ahead.
            _meldungen.ShowMessage(default, default, default, default, default, default, default, default).ReturnsForAnyArgs(DialogResult.Yes);
            _meldungen.ShowMessage(default, default(string), default(MessageBoxButton), default(MessageBoxIcon), default(bool)).ReturnsForAnyArgs(DialogResult.Yes);
            // The startup runs after the fakes are installed, and the test module is loaded after
            // it.
            WawiKernStartup.Run(0, false);
            DiContainer.Instance.LoadModules(new[] { new TestModule(this) });
            try
            {
                var verkaeufe = new List<ICanCreateEbayAuftrag> { Verkauf(8, "1001", 4.90m, 1.00m), Verkauf(9, "1002", 6.50m, 1.50m) };

                // DoRefresh is the result expected once orders were created.
                Assert.That(EbayAuftragErstellenTools.AuftraegeErstellen(verkaeufe, true), Is.EqualTo(OptionResult.DoRefresh));

                Assert.That(fake.Sent("INSERT INTO Verkauf.tAuftrag (").Count, Is.EqualTo(1), "one order of the buyer's two sales");
                Assert.That(fake.Inserted("Verkauf.tAuftrag", "cEbayUsername"), Is.EqualTo("anna77"));
                Assert.That(fake.Inserted("Verkauf.tAuftragPosition", "cName"), Is.EqualTo("DHL Paket"));
                // Worked example: sale 9's shipping of 6.50 is the highest and is charged in full,
                // plus sale 8's additional 1.00, giving 7.50. Sale 8's own 4.90 and sale 9's
                // additional 1.50 are not charged.
                Assert.That((decimal)fake.Inserted("Verkauf.tAuftragPosition", "fVkNetto"), Is.EqualTo(6.50m + 1.00m), "the highest shipping and the other sale's additional cost");
                // Both transactions, 8 and then 9, are linked to the single order 21.
                Assert.That(fake.Statements.Where(s => s.Key.Contains("UPDATE dbo.ebay_transaction")).Select(s => s.Value["TransactionId"] + ":" + s.Value["AuftragId"]),
                    Is.EqualTo(new[] { "8:21", "9:21" }));
            }
            finally
            {
                DB.Verbindung = verbindung;
                DbConnectionManager.ConnectionFactory = verbindungen;
                stand.Zuruecksetzen();
                lock (spalten)
                {
                    // Puts back exactly the cache entries copied before the test, for the fixtures
                    // that read them.
                    spalten.Clear();
                    foreach (System.Collections.DictionaryEntry eintrag in vorher)
                        spalten[eintrag.Key] = eintrag.Value;
                }
                // The real message service is registered again so later fixtures do not get
                // automatic Yes answers.
                _meldungen = new CYLATRO.Wawi.Windows.MessageWindowService();
                DiContainer.Instance.LoadModules(new[] { new TestModule(this) });
            }
        }
    }
}
