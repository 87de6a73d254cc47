/*
 * Tests ShopAuftragService against a FakeConnection whose callback answers each SQL statement by
 * its prefix. The callback supplies the shop order and its positions, article, shop, country,
 * customer groups, number ranges and the empty schemas of the target tables. SetUp builds a fresh
 * fake and points DB.Verbindung at it. TearDown restores the connection factory and drops the
 * cached column lists of the written tables from cylatroObject's static cache, so no schema faked
 * here leaks into other fixtures. The tests then inspect the inserted values, the statements sent
 * and the rollback deletes after a failing position insert.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Framework.Core.Tools.Logging.Entries;
using drariLin.Tests;
using NSubstitute;
using NUnit.Framework;
using prireTec.classes.ShopAuftrag;

namespace prireTec.Tests
{
    /// <summary>
    /// The take-over of a shop's faulty order (ShopAuftragService, the Wawi's side of the sync facade's
    /// CreateBestellungShop) on the record layer's faked connection.
    /// </summary>
    [TestFixture]
    public class ShopAuftragTests
    {
        /// <summary>
        /// Tables whose column lists the record layer caches per table name; TearDown removes
        /// exactly these entries, so a table written by the service but missing here would keep its
        /// faked schema.
        /// </summary>
        private static readonly string[] Tabellen = { "Verkauf.tAuftrag", "Verkauf.tAuftragText", "Verkauf.tAuftragAdresse", "Verkauf.tAuftragPosition", "tKunde" };

        private FakeConnection _fake;
        /// <summary>
        /// When set, every position insert throws, which drives the take-over into its rollback
        /// path; SetUp clears it for each test.
        /// </summary>
        private bool _positionScheitert;

        [SetUp]
        public void SetUp()
        {
            _positionScheitert = false;
            _fake = new FakeConnection((sql, parameter) =>
            {
                // The order exists only for key 21 in shop 3, so the pair 21/4 used in the second
                // test yields null. The delivery street is empty, which is why both address rows
                // are expected to carry the billing street.
                if (sql.StartsWith("SELECT * FROM dbo.tInetBestellung WHERE"))
                    return Equals(parameter["@kInetBestellung"], 21) && Equals(parameter["@kShop"], 3)
                        ? FakeConnection.Row("kInetBestellung", 21, "kShop", 3, "cBestellNr", "B-7", "dErstellt", new DateTime(2026, 12, 1),
                            "cRechnungName", "Müller", "cRechnungVorname", "Anna", "cRechnungStrasse", "Hauptstr. 1", "cRechnungPLZ", "10115",
                            "cRechnungOrt", "Berlin", "cRechnungLand", "Deutschland", "cRechnungMail", "anna@example.org",
                            "cLieferStrasse", "", "cKommentar", "Bitte klingeln")
                        : null;
                // Two positions: X-9 finds no article because the article lookup below answers
                // only A-1, and A-1 maps to kArtikel 7.
                if (sql.StartsWith("SELECT * FROM dbo.tInetBestellungPos"))
                    return Tabelle(new[] { "cArtNr", "cName", "fAnzahl", "fVKNetto", "fMwSt", "cEinheit" },
                        new object[] { "X-9", "Geschenkpapier", 1m, 2m, 19m, "Stk" },
                        new object[] { "A-1", "Tasse", 2m, 10m, 19m, "Stk" });
                if (sql.StartsWith("SELECT * FROM dbo.tArtikel WHERE cArtNr"))
                    return Equals(parameter["@cArtNr"], "A-1") ? FakeConnection.Row("kArtikel", 7, "cArtNr", "A-1") : null;
                if (sql.StartsWith("SELECT * FROM tShop WHERE"))
                    return FakeConnection.Row("kShop", 3, "kFirma", 1);
                if (sql.StartsWith("SELECT * FROM tLand WHERE"))
                    return FakeConnection.Row("cISO", "DE", "cName", "Deutschland");
                // Group 2 is flagged nStandard 1, and the first test expects it on the newly
                // created customer.
                if (sql.StartsWith("SELECT * FROM tKundenGruppe"))
                    return Tabelle(new[] { "kKundenGruppe", "nStandard" }, new object[] { 1, 0 }, new object[] { 2, 1 });
                // Matched by substring, so it must stay after the tKundenGruppe branch; a query of
                // that table is answered there first.
                if (sql.Contains("nStandard = 1"))
                    return FakeConnection.Row("kSprache", 1, "nStandard", 1);
                // The 'Kunde' range gives K-100; any other range gives "AU-" plus @kFirma, so
                // kFirma 1 from tShop turns the order number into AU-1.
                if (sql.StartsWith("EXEC [spGetNextNummer]"))
                    return FakeConnection.Row("cNummer", sql.Contains("'Kunde'") ? "K-100" : "AU-" + parameter["@kFirma"]);
                // Every count answers 0, so any existence check the service makes finds nothing.
                if (sql.StartsWith("SELECT COUNT(*)"))
                    return FakeConnection.Row("n", 0);
                // The record layer reads a table's columns from an empty TOP 0 result. The longer
                // table names are tested before the bare Verkauf.tAuftrag prefix, which would also
                // match them.
                if (sql.StartsWith("SELECT TOP 0 * FROM Verkauf.tAuftragPosition"))
                    return Tabelle(new[] { "kAuftragPosition", "kAuftrag", "kArtikel", "nType", "cArtNr", "cName", "fAnzahl", "fVkNetto", "fMwSt", "fVkBruttoGesamt" });
                if (sql.StartsWith("SELECT TOP 0 * FROM Verkauf.tAuftragAdresse"))
                    return Tabelle(new[] { "kAuftrag", "nTyp", "kKunde", "cName", "cStrasse", "cISO" });
                if (sql.StartsWith("SELECT TOP 0 * FROM Verkauf.tAuftragText"))
                    return Tabelle(new[] { "kAuftrag", "cAnmerkung" });
                if (sql.StartsWith("SELECT TOP 0 * FROM Verkauf.tAuftrag"))
                    return Tabelle(new[] { "kAuftrag", "kKunde", "kShop", "kShopauftrag", "cAuftragsNr", "cExterneAuftragsnummer", "kFirma", "kKundenGruppe" });
                if (sql.StartsWith("SELECT TOP 0 * FROM tKunde"))
                    return Tabelle(new[] { "kKunde", "cKundenNr", "cName", "cMail", "cISO", "kKundenGruppe" });
                // This must precede the normal position-insert branch, or the flag would never
                // take effect.
                if (sql.StartsWith("INSERT INTO Verkauf.tAuftragPosition") && _positionScheitert)
                    throw new InvalidOperationException("Spalte zu kurz");
                if (sql.StartsWith("INSERT INTO Verkauf.tAuftragPosition"))
                    return FakeConnection.Row("kAuftragPosition", 1);
                // The opening parenthesis keeps this from matching the Text, Adresse and Position
                // inserts, which share the prefix; the new order gets key 99.
                if (sql.StartsWith("INSERT INTO Verkauf.tAuftrag ("))
                    return FakeConnection.Row("kAuftrag", 99);
                if (sql.StartsWith("INSERT INTO tKunde"))
                    return FakeConnection.Row("kKunde", 42);
                return null;
            });
            // Every connection the record layer opens during the test is this one fake, so all
            // statements it records can be asserted afterwards.
            DB.Verbindung = () => _fake;
        }

        [TearDown]
        public void TearDown()
        {
            DB.Verbindung = DB.ConnectionFactory;
            // dSpaltenJeTabelle is a non-public static dictionary read by reflection; entries are
            // removed while holding a lock on the dictionary object.
            var spalten = (System.Collections.IDictionary)typeof(cylatroObject).GetField("dSpaltenJeTabelle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            lock (spalten)
                foreach (string tabelle in Tabellen)
                    spalten.Remove(tabelle);
        }

        [Test]
        public void TryCreateAuftrag_TakesTheShopOrderOverForANewCustomer_WithItsBillingAddressForDelivery_AndItsPositions()
        {
            // Order 21 in shop 3 with no matching customer: the service must create the customer
            // and return the new order key through the out parameter.
            Assert.That(new ShopAuftragService().TryCreateAuftrag(new InetBestellungKey(21), new ShopKey(3), new ShopAuftragOperationenWithoutGui(), Substitute.For<ILogger>(), out VerkaufAuftragKey auftragKey), Is.True);

            Assert.That(auftragKey.kAuftrag, Is.EqualTo(99));
            // The customer number comes from the 'Kunde' number range.
            Assert.That(_fake.Inserted("tKunde", "cKundenNr"), Is.EqualTo("K-100"));
            // The default group is 2, the row flagged nStandard, not the first row returned.
            Assert.That(_fake.Inserted("tKunde", "kKundenGruppe"), Is.EqualTo(2));
            // The facade finds an order taken over earlier by its shop order (kShopauftrag, kShop).
            Assert.That(new[] { "kShop", "kShopauftrag", "kKunde", "cAuftragsNr", "cExterneAuftragsnummer" }.Select(spalte => _fake.Inserted("Verkauf.tAuftrag", spalte)),
                Is.EqualTo(new object[] { 3, 21, 42, "AU-1", "B-7" }));
            // The order's comment lands in the text table.
            Assert.That(_fake.Inserted("Verkauf.tAuftragText", "cAnmerkung"), Is.EqualTo("Bitte klingeln"));
            // Two address rows are expected, and each must contain the billing street together
            // with the ISO code DE from the tLand lookup.
            var adressen = _fake.Sent("INSERT INTO Verkauf.tAuftragAdresse");
            Assert.That(adressen.Count, Is.EqualTo(2));
            Assert.That(adressen.Select(adresse => adresse.Values.Contains("Hauptstr. 1") && adresse.Values.Contains("DE")), Is.All.True);
            // Both positions are written, including X-9, which has no article.
            Assert.That(_fake.Sent("INSERT INTO Verkauf.tAuftragPosition").Count, Is.EqualTo(2));
            // These values match the A-1 position: 2 × 10 net plus 19 % gives 20 × 1.19 = 23.8
            // gross total.
            Assert.That(new[] { "kArtikel", "nType", "fVkBruttoGesamt" }.Select(spalte => _fake.Inserted("Verkauf.tAuftragPosition", spalte)),
                Is.EqualTo(new object[] { 7, 1, 23.8m }));
        }

        [Test]
        public void TryCreateAuftrag_RefusesAnOrderTheShopDoesNotHold_AndTakesBackAnOrderWhosePositionsFail()
        {
            var logger = Substitute.For<ILogger>();
            var service = new ShopAuftragService();

            // Shop 4 does not hold order 21, so the lookup returns null and the call yields false
            // with a null key.
            Assert.That(service.TryCreateAuftrag(new InetBestellungKey(21), new ShopKey(4), new ShopAuftragOperationenWithoutGui(), logger, out VerkaufAuftragKey auftragKey), Is.False);
            Assert.That(auftragKey, Is.Null);
            // The refusal is reported exactly once as a warning, and nothing is written.
            logger.Received(1).Enqueue(LogeintragSchweregrad.Warning, Arg.Any<string>(), Arg.Any<ILogEntryData>());
            Assert.That(_fake.Statements.Any(statement => statement.Key.StartsWith("INSERT")), Is.False);

            // From here every position insert throws; the exception reaches the caller instead of
            // turning into a false result.
            _positionScheitert = true;
            Assert.Throws<InvalidOperationException>(() => service.TryCreateAuftrag(new InetBestellungKey(21), new ShopKey(3), new ShopAuftragOperationenWithoutGui(), logger, out auftragKey));
            // After the failure, the order row 99 and its addresses are deleted again, each by its
            // own DELETE.
            Assert.That(_fake.Sent("DELETE FROM Verkauf.tAuftrag WHERE").Single().Values, Has.Member(99));
            Assert.That(_fake.Sent("DELETE FROM Verkauf.tAuftragAdresse WHERE").Single()["@kAuftrag"], Is.EqualTo(99));
        }

        [Test]
        public void InetBestellungLoeschen_DeletesTheShopOrderWithItsPositions_OfThatShopOnly()
        {
            // The statements are checked in order: positions first, then the order head.
            new ShopAuftragService().InetBestellungLoeschen(new InetBestellungKey(21), new ShopKey(3));

            Assert.That(_fake.Statements.Select(statement => statement.Key.Split('\n')[0].Trim()),
                Is.EqualTo(new[] { "DELETE tInetBestellungPos FROM dbo.tInetBestellungPos", "DELETE FROM dbo.tInetBestellung WHERE kInetBestellung = @kInetBestellung AND kShop = @kShop" }));
            // Both statements carry the same pair of parameters, 21 and 3, so only that shop's
            // order is removed.
            Assert.That(_fake.Statements.Select(statement => (statement.Value["@kInetBestellung"], statement.Value["@kShop"])), Is.All.EqualTo((21, 3)));
        }

        /// <summary>
        /// Builds a table of object-typed columns; with no rows it serves as an empty schema
        /// answer, as the TOP 0 branches use it.
        /// </summary>
        private static DataTable Tabelle(string[] spalten, params object[][] zeilen)
        {
            var tabelle = new DataTable();
            foreach (string spalte in spalten)
                tabelle.Columns.Add(spalte, typeof(object));
            foreach (object[] zeile in zeilen)
                tabelle.Rows.Add(zeile);
            return tabelle;
        }
    }
}
