/*
 * Tests order creation from eBay checkout 7 against a FakeConnection installed both as
 * prireTec.DB.Verbindung and as DbConnectionManager.ConnectionFactory. The fake answers each query
 * by SQL prefix or substring, returns a row of string columns for every schema query, and hands
 * out fixed keys for inserts: customer 11, address 12, shipping method 6, order 21, position 31.
 * The static cache of columns per table is emptied first so that the columns come from this fake,
 * and its old content is restored in finally. After the call, Wert reads the values written by the
 * recorded INSERT and UPDATE statements, so the assertions can check the customer, the order, its
 * two positions and the links back to the sale and checkout.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Database;
using melveFen.WawiKern;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The main program's order from an eBay checkout (CYLATRO_EbayErstelleAuftragAusCheckout): the first commit's eBay order
    /// creation turns the checkout's sale into an order of the sales core's order service from the core's container, with
    /// the buyer as a new customer, the checkout's addresses and shipping, and links the sale to the order. The database is
    /// a fake that knows the checkout, its sale, listing, account and buyer.
    /// </summary>
    [TestFixture]
    public class EbayAuftragErstellenTests
    {
        /// <summary>The columns every table of the fake has (a record writes those of its values that the table has).</summary>
        private static readonly string[] Spalten =
        {
            "kKunde", "cKundenNr", "kKundenGruppe", "cEbayName", "cMail", "cLand", "kAdresse", "cVorname", "cName", "cStrasse", "cPLZ", "cOrt",
            "cISO", "cTel", "kAuftrag", "cAuftragsNr", "kFirma", "cWaehrung", "nType", "kSprache", "kZahlungsart", "kVersandArt",
            "cExterneAuftragsnummer", "cEbayUsername", "kPlattform", "fFaktor", "kAuftragPosition", "kArtikel", "cArtNr", "fAnzahl",
            "fVkNetto", "fMwSt", "fRabatt", "nTyp", "cHinweis", "kEbayTransaction", "nStatus", "dErstelltAm", "cAktiv", "fPrice", "kBestellung", "Status"
        };

        /// <summary>
        /// Columns only, no rows: the answer to a SELECT TOP 0 schema query.
        /// </summary>
        private static DataTable Tabelle(IEnumerable<string> spalten)
        {
            var tabelle = new DataTable();
            foreach (string spalte in spalten)
                tabelle.Columns.Add(spalte, typeof(string));
            return tabelle;
        }

        /// <summary>The value that the INSERT (its columns listed, values as @p0, @p1, …) or UPDATE ([column] = @p0, …) wrote into the column.</summary>
        private static object Wert(KeyValuePair<string, IDictionary<string, object>> anweisung, string spalte)
        {
            // For "[nStatus] = @p0, …", start lands just past "[nStatus] = ", because the bracket,
            // the name and "] = " add up to the name's length plus 5. The text up to the next
            // comma or space is the parameter name, here @p0.
            if (anweisung.Key.StartsWith("UPDATE", StringComparison.Ordinal))
            {
                int start = anweisung.Key.IndexOf("[" + spalte + "] = ", StringComparison.Ordinal) + spalte.Length + 5;
                return anweisung.Value[anweisung.Key.Substring(start).Split(',', ' ')[0]];
            }
            // The text between the first pair of parentheses is the column list. A column's
            // position in it gives its parameter, so with "[kKunde], [cKundenNr]" the column
            // cKundenNr maps to @p1.
            int index = anweisung.Key.Split('(', ')')[1].Split(new[] { ", " }, StringSplitOptions.None).ToList().IndexOf("[" + spalte + "]");
            return anweisung.Value["@p" + index];
        }

        private static List<KeyValuePair<string, IDictionary<string, object>>> Anweisungen(FakeConnection fake, string anfang)
        {
            // Keeps the order in which the statements were recorded, which the position assertions
            // rely on.
            return fake.Statements.Where(s => s.Key.StartsWith(anfang, StringComparison.Ordinal)).ToList();
        }

        [Test]
        public void EbayErstelleAuftragAusCheckout_MakesTheOrderOfTheCheckoutsSale_ThroughTheSalesCore_AndLinksTheSaleToIt()
        {
            // The sales core is started before the call, since the entry point takes its order
            // service from the core's container.
            WawiKernStartup.Run(0, false);
            // Captures the connection state, which Zuruecksetzen restores in finally.
            var stand = new melveFen.Tests.Verbindungsstand();
            // Each table's columns are read from the fake again; the columns other fixtures read are put back after the test.
            var spalten = (System.Collections.IDictionary)typeof(prireTec.cylatroObject).GetField("dSpaltenJeTabelle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            // A copy is made before clearing, because the same dictionary object is refilled from
            // it afterwards.
            var vorher = new System.Collections.Hashtable(spalten);
            // The cache is static and shared, so it is changed only under its own lock.
            lock (spalten)
                spalten.Clear();
            var fake = new FakeConnection((sql, p) =>
            {
                // Every table's schema is this fake list of columns, so a record writes only the
                // values whose names appear in Spalten.
                if (sql.StartsWith("SELECT TOP 0 * FROM", StringComparison.Ordinal))
                    return Tabelle(Spalten);
                if (sql.StartsWith("SELECT * FROM ebay_checkout WHERE", StringComparison.Ordinal))
                    return FakeConnection.Row("kEbayCheckout", 7, "kEbayUser", 1, "kEbayBuyer", 3, "nStatus", 0, "cComment", "Bitte klingeln",
                        "cZahlungsart", "Überweisung", "cOrderId", "11-22-33", "cVersandArt", "DHL Paket", "fVersandkosten", 5.95, "fSumme", 25.85,
                        "cVorname", "Anna", "cNachname", "Schmidt", "cStrasse", "Hauptstr. 1", "cPLZ", "10115", "cOrt", "Berlin", "cLand", "Deutschland",
                        "cLandIso", "DE", "cEMail", "anna@example.org", "cLieferVorname", "Anna", "cLieferNachname", "Schmidt", "cLieferStrasse", "Hauptstr. 1",
                        "cLieferPLZ", "10115", "cLieferOrt", "Berlin", "cLieferLand", "Deutschland", "cLieferLandIso", "DE");
                if (sql.StartsWith("SELECT * FROM dbo.ebay_checkoutpos WHERE", StringComparison.Ordinal))
                    return FakeConnection.Row("kEbayCheckout", 7, "ItemID", "1001", "TransactionID", "2001");
                // Sale 9 has kBestellung 0, so it is not linked yet. Its price 19.90 is the gross
                // amount used in the net-price assertion.
                if (sql.Contains("FROM ebay_transaction WHERE"))
                    return FakeConnection.Row("kTransaction", 9, "ItemID", "1001", "TransactionID", "2001", "kBuyer", 3, "kBestellung", 0, "SiteID", 77,
                        "TransactionPrice", 19.90m, "QuantityPurchased", 1, "CreateDate", new DateTime(2026, 12, 1));
                // Both ways of loading the listing return listing 4, which carries article 5; that
                // article becomes the first position.
                if (sql.StartsWith("SELECT TOP 1 ebay_item.* FROM dbo.ebay_checkoutpos", StringComparison.Ordinal) || sql.Contains("FROM ebay_item WHERE"))
                    return FakeConnection.Row("kItem", 4, "ItemID", "1001", "kEbayuser", 1, "kArtikel", 5, "Title", "Tasse #ARTGRUNDPREIS#", "Currency", "EUR", "SiteID", 77);
                if (sql.StartsWith("SELECT TOP 1 ebay_transaction.SiteID", StringComparison.Ordinal))
                    return FakeConnection.Row("SiteID", 77);
                if (sql.Contains("FROM tKundenGruppe"))
                    return FakeConnection.Row("kKundenGruppe", 2);
                if (sql.Contains("tWaehrung"))
                    return FakeConnection.Row("kWaehrung", 1, "cEAMapping", "EUR", "fFaktor", 1.0, "nStandard", 1);
                // Every COUNT query is answered with 0.
                if (sql.StartsWith("SELECT COUNT(*)", StringComparison.Ordinal))
                    return FakeConnection.Row("n", 0);
                if (sql.Contains("FROM tArtikel WHERE"))
                    return FakeConnection.Row("kArtikel", 5, "cArtNr", "A-5", "cName", "Tasse", "cEinheit", "Stk");
                if (sql.Contains("FROM ebay_user WHERE"))
                    return FakeConnection.Row("kEbayUser", 1, "kFirma", 1);
                if (sql.Contains("FROM ebay_buyer WHERE"))
                    return FakeConnection.Row("kBuyer", 3, "UserID", "anna77");
                if (sql.Contains("ebay_xx_sites"))
                    return FakeConnection.Row("SiteID", 77, "cSprachISO", "ger");
                if (sql.Contains("FROM tSpracheUsed"))
                    return FakeConnection.Row("kSprache", 1, "cISO", "ger", "nStandard", 1);
                // The tax determination: the company's country and VAT id, the EU, the rate's keys.
                if (sql.StartsWith("SELECT tLand.cISO, tFirma.cUSTID FROM tFirma", StringComparison.Ordinal))
                    return FakeConnection.Row("cISO", "DE", "cUSTID", "DE123456789");
                if (sql.StartsWith("SELECT nEU FROM tLand", StringComparison.Ordinal))
                    return FakeConnection.Row("nEU", 1);
                // The 19 % rate here is the one the net-price assertion divides by.
                if (sql.StartsWith("SELECT TOP 1 s.kSteuerschluessel", StringComparison.Ordinal))
                    return FakeConnection.Row("kSteuerschluessel", 1, "kSteuerschluesselIG", 2, "kSteuerschluesselDrittland", 3, "kSteuerschluesselReverseCharge", 4, "fSteuersatz", 19m);
                if (sql.Contains("FROM tFirma"))
                    return FakeConnection.Row("kFirma", 1, "cName", "Muster GmbH", "cLandISO", "DE");
                // These keys come back through the later statements: 11 as the order's kKunde, 6
                // as its kVersandArt, 21 in the sale links.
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
            var verbindung = prireTec.DB.Verbindung;
            var verbindungen = DbConnectionManager.ConnectionFactory;
            prireTec.DB.Verbindung = () => fake;
            DbConnectionManager.ConnectionFactory = _ => fake;
            try
            {
                // Returns 0 when the order was created.
                Assert.That(new CQuadeDor().CYLATRO_EbayErstelleAuftragAusCheckout("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 7), Is.EqualTo(0));

                Assert.That(Wert(Anweisungen(fake, "INSERT INTO tKunde (").Single(), "cEbayName"), Is.EqualTo("anna77"));
                var auftrag = Anweisungen(fake, "INSERT INTO Verkauf.tAuftrag (").Single();
                // 11 and 6 are the keys the fake returned for the customer and shipping-method
                // inserts, which shows they were carried into the order.
                Assert.That(new[] { "kKunde", "cExterneAuftragsnummer", "cEbayUsername", "kPlattform", "kVersandArt" }.Select(spalte => Wert(auftrag, spalte)),
                    Is.EqualTo(new object[] { 11, "11-22-33", "anna77", 30, 6 }));
                var positionen = Anweisungen(fake, "INSERT INTO Verkauf.tAuftragPosition (");
                // The shipping position has no article, so its kArtikel is DBNull.Value.
                Assert.That(positionen.Select(p => Wert(p, "kArtikel")), Is.EqualTo(new object[] { 5, DBNull.Value }), "the listing's article, then the shipping");
                Assert.That(Wert(positionen[0], "kEbayTransaction"), Is.EqualTo(9), "the position names its sale");
                // 19.90 / 1.19 is about 16.7227, checked within 0.0001.
                Assert.That((decimal)Wert(positionen[0], "fVkNetto"), Is.EqualTo(19.90m / 1.19m).Within(0.0001m), "the sale's gross price net of 19 %");
                Assert.That(Wert(positionen[1], "cName"), Is.EqualTo("DHL Paket"));
                // The statement with named AuftragId and TransactionId parameters is separate from
                // the "UPDATE ebay_transaction SET" statement checked next, which writes through
                // @pN parameters.
                var verknuepfung = fake.Statements.Single(s => s.Key.Contains("UPDATE dbo.ebay_transaction")).Value;
                Assert.That(new[] { verknuepfung["AuftragId"], verknuepfung["TransactionId"] }, Is.EqualTo(new object[] { 21, 9 }));
                var transaktion = Anweisungen(fake, "UPDATE ebay_transaction SET").Single();
                Assert.That(new[] { Wert(transaktion, "kBestellung"), Wert(transaktion, "Status") }, Is.EqualTo(new object[] { 21, 6 }));
                Assert.That(Wert(Anweisungen(fake, "UPDATE ebay_checkout SET").Single(), "nStatus"), Is.EqualTo(2), "the checkout is done");
            }
            finally
            {
                // Both factories are restored so that later fixtures get their own connections.
                prireTec.DB.Verbindung = verbindung;
                DbConnectionManager.ConnectionFactory = verbindungen;
                stand.Zuruecksetzen();
                lock (spalten)
                {
                    spalten.Clear();
                    foreach (System.Collections.DictionaryEntry eintrag in vorher)
                        spalten[eintrag.Key] = eintrag.Value;
                }
            }
        }
    }
}
