using System;
using System.IO;
using System.Linq;
using melveFen.Classes.Versand.SendungsdatenImport;
using NUnit.Framework;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The shipping data import's run (SendungsdatenImportWorker): a carrier's file, its rows by the template's column
    /// mapping, each tracking number tied to its delivery note ("L" + kLieferschein, dbo.tLieferschein) or package
    /// ("V" + kVersand, dbo.tVersand) and booked there through VersandSetzen on a faked connection: a new package of the
    /// carrier for a delivery note, the number on an existing package; a row whose delivery note does not exist stays unassigned.
    /// </summary>
    [TestFixture]
    public class SendungsdatenImportTests
    {
        /// <summary>Forgets the record layer's columns of tVersand, so that neither this test's columns nor another's are kept.</summary>
        private static void VergissSpalten()
        {
            var spalten = (System.Collections.IDictionary)typeof(cylatroObject).GetField("dSpaltenJeTabelle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            lock (spalten)
                spalten.Remove("tVersand");
        }

        [Test]
        public void CarriersFile_BooksEachTrackingNumberOnItsDeliveryNoteOrPackage_AndLeavesAnUnknownDeliveryNoteUnassigned()
        {
            var verbindung = DB.Verbindung;
            VergissSpalten();
            string cDatei = Path.GetTempFileName();
            try
            {
                var fake = new FakeConnection((sql, p) =>
                {
                    if (sql.StartsWith("SELECT * FROM tLieferschein", StringComparison.Ordinal))
                        return FakeConnection.Row("kLieferschein", 7);
                    if (sql == "SELECT TOP 0 * FROM tVersand")
                        return FakeConnection.Row("kVersand", 0, "kLieferschein", 0, "kLogistik", 0, "kBenutzer", 0, "cIdentCode", "", "cHinweis", "", "dVersendet", DateTime.MinValue);
                    if (sql.StartsWith("SELECT COUNT(*) FROM tVersand", StringComparison.Ordinal))
                        return FakeConnection.Row("n", 1);
                    if (sql.StartsWith("INSERT INTO tVersand (", StringComparison.Ordinal))
                        return FakeConnection.Row("kVersand", 32);
                    if (sql.StartsWith("SELECT * FROM tVersand", StringComparison.Ordinal))
                        return FakeConnection.Row("kVersand", 31, "kLieferschein", 7);
                    return null;
                });
                DB.Verbindung = () => fake;
                File.WriteAllLines(cDatei, new[] { "L7;00340434;02.03.2026", "L99;00340435;02.03.2026", "V31;00340436;" });

                var worker = new SendungsdatenImportWorker { cFilenames = new[] { cDatei }, cDatumsFormat = "dd.MM.yyyy", oLogistiker = new cylatroLogistik { kLogistik = 3 } };
                worker.Parameters.cDelimiter = ';';
                worker.ColumnMapping.nSpalteId = 0;
                worker.ColumnMapping.nSpalteTrackingNummer = 1;
                worker.ColumnMapping.nSpalteVersandDatum = 2;
                worker.RunWorker();

                var results = worker.Results;
                Assert.That(worker.LastError, Is.Null);
                Assert.That(fake.Sent("SELECT * FROM tLieferschein").First().Values, Is.EquivalentTo(new object[] { 7, 99 }));
                Assert.That(results.Select(r => r.cTrackingNummer), Is.EqualTo(new[] { "00340434", "00340435", "00340436" }));
                Assert.That(results[0].oLieferschein.kLieferschein, Is.EqualTo(7));
                Assert.That(results[0].dVersandDatum, Is.EqualTo(new DateTime(2026, 3, 2)));
                Assert.That(results[1].oLieferschein, Is.Null);
                Assert.That(results[1].oVersand, Is.Null);
                Assert.That(results[2].oVersand.kVersand, Is.EqualTo(31));
                Assert.That(results[2].dVersandDatum, Is.Null);

                Assert.That(fake.Sent("INSERT INTO tVersand ("), Has.Count.EqualTo(1));
                Assert.That(fake.Inserted("tVersand", "kLieferschein"), Is.EqualTo(7));
                Assert.That(fake.Inserted("tVersand", "kLogistik"), Is.EqualTo(3));
                Assert.That(fake.Inserted("tVersand", "cIdentCode"), Is.EqualTo("00340434"));
                Assert.That(fake.Inserted("tVersand", "dVersendet"), Is.EqualTo(new DateTime(2026, 3, 2)));
                Assert.That(fake.Updated("tVersand", "cIdentCode"), Is.EqualTo("00340436"));
            }
            finally
            {
                DB.Verbindung = verbindung;
                VergissSpalten();
                File.Delete(cDatei);
            }
        }
    }
}
