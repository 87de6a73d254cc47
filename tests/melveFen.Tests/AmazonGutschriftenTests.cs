using System;
using System.Drawing;
using System.Linq;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.Forms.Marktplatzverwaltung.CommonModels;
using NUnit.Framework;
using prireTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The marketplace window's credit note lists on a faked SQL Server: the fulfilment network's list reads only its
    /// returns (AFN), narrowed by the chosen state as a parameter, each return position once, with Amazon's reason
    /// shown by its text, an unknown one as stored, and a closed return marked.
    /// </summary>
    [TestFixture]
    public class AmazonGutschriftenTests
    {
        [Test]
        public void MarktplatzVerwaltungDatasource_AfnCreditNotes_ReadTheAfnReturnsOfTheChosenState_EachPositionOnce()
        {
            var fake = new FakeConnection((sql, parameter) =>
            {
                if (!sql.StartsWith("SELECT * FROM Amazon.vRetouren", StringComparison.Ordinal))
                    return null;
                var retouren = FakeConnection.Row("kAmazonRetourPos", 5, "cOrderId", "302-1", "cRueckgabegrund", "DEFECTIVE", "nStatus", 0,
                    "nMenge", 1, "dEingelesen", new DateTime(2026, 3, 1), "dRetourzeit", new DateTime(2026, 2, 27));
                retouren.Rows.Add(5, "302-1", "DEFECTIVE", 0, 1, new DateTime(2026, 3, 1), new DateTime(2026, 2, 27));
                retouren.Rows.Add(6, "302-2", "SWITCHEROO", 8, 2, new DateTime(2026, 3, 2), new DateTime(2026, 2, 28));
                return retouren;
            });
            var verbindung = DB.Verbindung;
            DB.Verbindung = () => fake;
            try
            {
                var gutschriften = new MarktplatzVerwaltungDatasource().AmazonGutschriftenAFN;
                // The window's other lists read their accounts; the returns are read only when a filter changes.
                Assert.That(fake.Sent("SELECT * FROM Amazon.vRetouren"), Is.Empty);

                gutschriften.StatusFilter = "0";
                var abfrage = fake.Statements.Single(s => s.Key.StartsWith("SELECT * FROM Amazon.vRetouren", StringComparison.Ordinal));
                Assert.That(abfrage.Key, Is.EqualTo("SELECT * FROM Amazon.vRetouren WHERE vRetouren.nStatus = @nStatus AND vRetouren.cFulfillmentId = @cFulfillmentId ORDER BY vRetouren.dEingelesen"));
                Assert.That(new[] { abfrage.Value["@nStatus"], abfrage.Value["@cFulfillmentId"] }, Is.EqualTo(new object[] { 0, "AFN" }));

                var liste = gutschriften.AmazonGutschriftList;
                Assert.That(liste.Select(gutschrift => (gutschrift.AmazonBestellung, gutschrift.Rueckgabegrund, gutschrift.Menge)),
                    Is.EqualTo(new[] { ("302-1", "defekt", 1), ("302-2", "SWITCHEROO", 2) }));
                Assert.That(gutschriften.GetAllActualGrund(), Is.EqualTo(new[] { "DEFECTIVE", "SWITCHEROO" }));
                // Filling the list again is no change of the user's.
                Assert.That(liste.HasChanged, Is.False);

                var zeile = new ListViewRenderArgs { BackgroundColor = Color.White };
                liste[1].BeforeRender(zeile);
                Assert.That(zeile.BackgroundColor, Is.EqualTo(Color.Yellow));
            }
            finally
            {
                DB.Verbindung = verbindung;
            }
        }
    }
}
