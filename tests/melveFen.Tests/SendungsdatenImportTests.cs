using System;
using System.IO;
using System.Linq;
using melveFen.Classes.Versand.SendungsdatenImport;
using NUnit.Framework;
using prireTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The shipping data import's reading (SendungsdatenImportWorkerBase): a carrier's file, its rows by the template's column
    /// mapping, each tracking number tied to its delivery note ("L" + kLieferschein, dbo.tLieferschein) or package
    /// ("V" + kVersand, dbo.tVersand) on a faked connection; a row whose delivery note does not exist stays unassigned.
    /// </summary>
    [TestFixture]
    public class SendungsdatenImportTests
    {
        [Test]
        public void CarriersFile_TiesEachTrackingNumberToItsDeliveryNoteOrPackage_AndLeavesAnUnknownDeliveryNoteUnassigned()
        {
            var verbindung = DB.Verbindung;
            string cDatei = Path.GetTempFileName();
            try
            {
                var fake = new FakeConnection((sql, p) =>
                {
                    if (sql.StartsWith("SELECT * FROM tLieferschein", StringComparison.Ordinal))
                        return FakeConnection.Row("kLieferschein", 7);
                    if (sql.StartsWith("SELECT * FROM tVersand", StringComparison.Ordinal))
                        return FakeConnection.Row("kVersand", 31, "kLieferschein", 7);
                    return null;
                });
                DB.Verbindung = () => fake;
                File.WriteAllLines(cDatei, new[] { "L7;00340434;02.03.2026", "L99;00340435;02.03.2026", "V31;00340436;" });

                var worker = new SendungsdatenImportWorkerBase { cFilenames = new[] { cDatei }, cDatumsFormat = "dd.MM.yyyy" };
                worker.Parameters.cDelimiter = ';';
                worker.ColumnMapping.nSpalteId = 0;
                worker.ColumnMapping.nSpalteTrackingNummer = 1;
                worker.ColumnMapping.nSpalteVersandDatum = 2;
                worker.RunWorker();

                var results = worker.Results;
                Assert.That(worker.LastError, Is.Null);
                Assert.That(fake.Sent("SELECT * FROM tLieferschein").Single().Values, Is.EquivalentTo(new object[] { 7, 99 }));
                Assert.That(results.Select(r => r.cTrackingNummer), Is.EqualTo(new[] { "00340434", "00340435", "00340436" }));
                Assert.That(results[0].oLieferschein.kLieferschein, Is.EqualTo(7));
                Assert.That(results[0].dVersandDatum, Is.EqualTo(new DateTime(2026, 3, 2)));
                Assert.That(results[1].oLieferschein, Is.Null);
                Assert.That(results[1].oVersand, Is.Null);
                Assert.That(results[2].oVersand.kVersand, Is.EqualTo(31));
                Assert.That(results[2].dVersandDatum, Is.Null);
            }
            finally
            {
                DB.Verbindung = verbindung;
                File.Delete(cDatei);
            }
        }
    }
}
