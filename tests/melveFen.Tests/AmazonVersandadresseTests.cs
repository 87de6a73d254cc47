/*
 * Runs one parameterised test against a fake that answers a chain of queries. Amazon order 9
 * carries cOrderId 302-1, the sales order found by that id has ship country AT, the tLand row
 * names that country, and two warehouses lie in it. The first warehouse has nFulfillment 2 and a
 * street, yet is never expected. The second has nFulfillment 0 and takes its street from the test
 * case. The test checks the chosen name and the parameters the warehouse and order queries were
 * sent with.
 */
using System;
using System.Linq;
using melveFen.Classes.Amazon.Fulfillment;
using NUnit.Framework;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The ship-from address an Amazon shipment confirmation reports (the first commit's FulfillmentShippingAddressRetriever)
    /// on a faked record layer: the first own warehouse in the country of the order taken over from the Amazon order, else
    /// the company's address.
    /// </summary>
    [TestFixture]
    public class AmazonVersandadresseTests
    {
        /// <summary>
        /// A street given makes the own warehouse the answer. An empty street falls back to the
        /// company's address.
        /// </summary>
        [TestCase("Lagerstr. 1", "Lager Wien")]
        [TestCase("", "Firma")]
        public void GetShipFromAddressByOrderId_TakesTheOwnWarehouseInTheOrdersCountry_ElseTheCompany(string strasse, string erwartet)
        {
            var fake = new FakeConnection((sql, parameter) =>
            {
                if (sql.StartsWith("SELECT * FROM pf_amazon_bestellung WHERE", StringComparison.Ordinal))
                    return FakeConnection.Row("kAmazonBestellung", 9, "cOrderId", "302-1", "kUser", 2);
                // Matched by fragments rather than a prefix; the only requirement is that the
                // order is looked up by the Amazon order id parameter.
                if (sql.Contains("FROM Verkauf.tAuftrag") && sql.Contains("cExterneAuftragsnummer = @cOrderId"))
                    return FakeConnection.Row("kAuftrag", 5, "cVersandlandISO", "AT");
                if (sql.StartsWith("SELECT * FROM tLand WHERE [cISO] = @pk0", StringComparison.Ordinal))
                    return FakeConnection.Row("cISO", "AT", "cName", "Österreich");
                if (sql.StartsWith("SELECT * FROM dbo.tWarenLager WHERE cLand = @Land", StringComparison.Ordinal))
                {
                    // An nFulfillment 2 warehouse with a full address, which the expected names
                    // show is skipped.
                    var lager = FakeConnection.Row("kWarenLager", 1, "nFulfillment", 2, "cEmpfaengerFirma", "FBA", "cStrasse", "Amazonweg 1", "cOrt", "Wien", "cPLZ", "1010", "cLand", "Österreich");
                    // The own warehouse (nFulfillment 0), with the street under test.
                    lager.Rows.Add(2, 0, "Lager Wien", strasse, "Wien", "1020", "Österreich");
                    return lager;
                }
                return null;
            });
            // Saved and restored in finally, so a failed assertion does not leave the fake
            // installed.
            var verbindung = DB.Verbindung;
            DB.Verbindung = () => fake;
            try
            {
                // The fallback address, used when no warehouse qualifies.
                var firma = new cylatroFirma { cName = "Firma", cStrasse = "Hauptstr. 2", cOrt = "Berlin", cPLZ = "10115" };

                var adresse = FulfillmentShippingAddressRetriever.GetShipFromAddressByOrderId(firma, 9);

                Assert.That(adresse.Name, Is.EqualTo(erwartet));
                // Single() also fails if the order query was sent more than once.
                Assert.That(fake.Sent("SELECT TOP(1) tAuftrag.*").Single()["@cOrderId"], Is.EqualTo("302-1"));
                // The warehouses are searched by the country's name from tLand ("Österreich"), not
                // by the ISO code AT.
                Assert.That(fake.Sent("SELECT * FROM dbo.tWarenLager").Single()["@Land"], Is.EqualTo("Österreich"));
            }
            finally
            {
                DB.Verbindung = verbindung;
            }
        }
    }
}
