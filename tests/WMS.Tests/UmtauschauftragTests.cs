/*
 * Runs the replacement-order service against a fake connection and then checks the rows it
 * inserted. The fake answers for the return, its replacement article, the original order, the
 * customer, the billing address, the company's VAT ID, the article and the number range. Answer
 * also serves empty schema tables for the four order tables, with column types chosen by prefix,
 * so inserted values can be read back per column through fake.Inserted. SetUp runs WawiKernStartup
 * before each test and turns replacement articles back on. TearDown restores the connection
 * factory.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using drariLin.Tests;
using melveFen.Classes.Retouren.Business;
using melveFen.Workflows.Services;
using NUnit.Framework;
using prireTec;
using prireTec.classes.Models.Retouren.ValueObjects;

namespace WMS.Tests
{
    /// <summary>
    /// The replacement dialog's order (RetourenErsatz OK: 001's UmtauschauftragAnlegenService with its RetoureAuftragFactory): the
    /// return's replacement articles become an order of the return's customer with the chosen address, the order's shipping and
    /// payment method and the company's VAT ID; a return without replacement articles makes none (faked connection; the service
    /// built as the dialog builds it, from the container that the start builds).
    /// </summary>
    [TestFixture]
    public class UmtauschauftragTests
    {
        private FakeConnection fake;
        /// <summary>
        /// When this is false, the replacement-article query returns null, as for a return with
        /// nothing to replace.
        /// </summary>
        private bool bMitErsatzartikeln;

        /// <summary>
        /// Holds the columns for the TOP 0 schema queries, by table name. A table that is not
        /// listed here makes Answer throw KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<string, string[]> Spalten = new Dictionary<string, string[]>
        {
            ["Verkauf.tAuftrag"] = new[] { "kAuftrag", "cAuftragsNr", "kKunde", "kFirma", "kVersandArt", "kZahlungsart", "cUstId" },
            ["Verkauf.tAuftragAdresse"] = new[] { "kAuftrag", "kKunde", "nTyp", "cVorname", "cName", "cISO" },
            ["Verkauf.tAuftragPosition"] = new[] { "kAuftragPosition", "kAuftrag", "kArtikel", "cArtNr", "fAnzahl", "fVkNetto", "fMwSt", "nType" },
            ["Verkauf.tAuftragText"] = new[] { "kAuftrag", "cAnmerkung" },
        };

        private DataTable Answer(string sql, IDictionary<string, object> p)
        {
            if (sql.StartsWith("SELECT TOP 0 * FROM ", StringComparison.Ordinal))
            {
                var table = new DataTable();
                // Substring(20) cuts off the 20 characters of "SELECT TOP 0 * FROM ", leaving for
                // example Verkauf.tAuftrag. Columns starting with c become string, those with f
                // become decimal, and all others become int. That is why fAnzahl and fVkNetto are
                // expected as 2m and 10m even though the fake row gives the doubles 2.0 and 10.0.
                foreach (string column in Spalten[sql.Substring(20)])
                    table.Columns.Add(column, column.StartsWith("c") ? typeof(string) : column.StartsWith("f") ? typeof(decimal) : typeof(int));
                return table;
            }
            // The replacement article belongs to return 4: two of article 5 at a net price of 10.
            if (sql.StartsWith("SELECT * FROM tRMRetoureAustauschArtikel", StringComparison.Ordinal))
                return bMitErsatzartikeln
                    ? FakeConnection.Row("kRMRetoureAustauschArtikel", 1, "kRMRetoure", 4, "kArtikel", 5, "fAnzahl", 2.0, "fRabatt", 0.0, "fVkNetto", 10.0, "fVkPreis", 11.9, "fMwSt", 19.0)
                    : null;
            // Return RE-4 of customer 7 and company 1 points to original order 9. That order's
            // shipping method 3 and payment method 6 are the ones expected on the new order.
            if (sql.StartsWith("SELECT * FROM tRMRetoure ", StringComparison.Ordinal))
                return FakeConnection.Row("kRMRetoure", 4, "cRetoureNr", "RE-4", "kKunde", 7, "kFirma", 1, "kBestellung", 9);
            if (sql.StartsWith("SELECT * FROM Verkauf.tAuftrag ", StringComparison.Ordinal))
                return FakeConnection.Row("kAuftrag", 9, "cKundenNr", "K-7", "kKundengruppe", 2, "kSprache", 1, "cWaehrung", "EUR", "fFaktor", 1m,
                    "kVersandArt", 3, "kZahlungsart", 6);
            if (sql.StartsWith("SELECT * FROM tKunde ", StringComparison.Ordinal))
                return FakeConnection.Row("kKunde", 7, "cKundenNr", "K-7");
            // Only customer 7's standard billing address is answered; a query for any other
            // customer gets null.
            if (sql.StartsWith("SELECT * FROM tAdresse WHERE kKunde = @kKunde AND nStandard = 1 AND nTyp = 1", StringComparison.Ordinal) && Equals(p["@kKunde"], 7))
                return FakeConnection.Row("kAdresse", 8, "kKunde", 7, "cVorname", "Eva", "cName", "Muster", "cISO", "AT");
            if (sql.StartsWith("SELECT cUSTID FROM tFirma", StringComparison.Ordinal) && Equals(p["@kFirma"], 1))
                return FakeConnection.Row("cUSTID", "ATU123");
            if (sql.StartsWith("SELECT * FROM tArtikel ", StringComparison.Ordinal))
                return FakeConnection.Row("kArtikel", 5, "cArtNr", "A-5");
            // The number range gives out AU-50, and the order insert returns key 50. The
            // position's kAuftrag and the return's UPDATE are both expected to carry this key.
            if (sql.StartsWith("EXEC [spGetNextNummer]", StringComparison.Ordinal))
                return FakeConnection.Row("cNummer", "AU-50");
            if (sql.StartsWith("INSERT INTO Verkauf.tAuftrag (", StringComparison.Ordinal))
                return FakeConnection.Row("kAuftrag", 50);
            if (sql.StartsWith("INSERT INTO Verkauf.tAuftragPosition (", StringComparison.Ordinal))
                return FakeConnection.Row("kAuftragPosition", 51);
            return null;
        }

        [SetUp]
        public void Database()
        {
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            bMitErsatzartikeln = true;
            fake = new FakeConnection(Answer);
            DB.Verbindung = () => fake;
        }

        [TearDown]
        public void Reset()
        {
            DB.Verbindung = DB.ConnectionFactory;
        }

        /// <summary>As the replacement dialog's OK builds it: its services from the container.</summary>
        private static UmtauschauftragAnlegenService Dienst()
        {
            return new UmtauschauftragAnlegenService();
        }

        [Test]
        public void TheReplacementArticles_BecomeAnOrderOfTheCustomer_WithItsBillingAddress()
        {
            Dienst().CreateUmtauschauftrag(new RetoureId(4), "Auftrag erstellt von Retoure 'RE-4'", RetoureAuftragAdressModus.Rechnungsadresse);

            Assert.That(new[] { fake.Inserted("Verkauf.tAuftrag", "cAuftragsNr"), fake.Inserted("Verkauf.tAuftrag", "kKunde"), fake.Inserted("Verkauf.tAuftrag", "kVersandArt"),
                fake.Inserted("Verkauf.tAuftrag", "kZahlungsart"), fake.Inserted("Verkauf.tAuftrag", "cUstId") }, Is.EqualTo(new object[] { "AU-50", 7, 3, 6, "ATU123" }));
            var adressen = fake.Sent("INSERT INTO Verkauf.tAuftragAdresse (");
            // Two address inserts are expected, both built from Eva's billing address. The first
            // string parameter of each insert is what gets compared.
            Assert.That(adressen.Select(a => a.Values.OfType<string>().First()), Is.EqualTo(new[] { "Eva", "Eva" }));
            Assert.That(new[] { fake.Inserted("Verkauf.tAuftragPosition", "kAuftrag"), fake.Inserted("Verkauf.tAuftragPosition", "kArtikel"),
                fake.Inserted("Verkauf.tAuftragPosition", "fAnzahl"), fake.Inserted("Verkauf.tAuftragPosition", "fVkNetto") }, Is.EqualTo(new object[] { 50, 5, 2m, 10m }));
            Assert.That(fake.Inserted("Verkauf.tAuftragText", "cAnmerkung"), Is.EqualTo("Auftrag erstellt von Retoure 'RE-4'"));
            // The return is linked to the new order 50 through this UPDATE.
            Assert.That(fake.Sent("UPDATE tRMRetoure SET kBestellungUmtausch").Single()["@kAuftrag"], Is.EqualTo(50));
        }

        [Test]
        public void AReturnWithoutReplacementArticles_MakesNoOrder()
        {
            bMitErsatzartikeln = false;

            // This is the overload with explicit address, shipping and payment modes. With no
            // replacement articles, it must return an order whose kAuftrag is 0 and send no order
            // insert.
            var auftrag = Dienst().CreateUmtauschauftrag(new RetoureId(4), "", 0, 0, RetoureAuftragAdressModus.Rechnungsadresse,
                RetoureAuftragVersandartModus.VonAuftrag, RetoureAuftragZahlungsartModus.VonAuftrag);

            Assert.That(auftrag.kAuftrag, Is.EqualTo(0));
            Assert.That(fake.Sent("INSERT INTO Verkauf.tAuftrag (").Count, Is.EqualTo(0));
        }
    }
}
