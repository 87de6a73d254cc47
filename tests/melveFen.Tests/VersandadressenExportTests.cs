using System;
using System.Data;
using System.IO;
using System.Linq;
using NUnit.Framework;
using prireTec;
using prireTec.classes.solsaTec;
using Hidden = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv;

namespace melveFen.Tests
{
    /// <summary>
    /// The shipping address export of delivery notes through the first commit's delivery note controller
    /// (ControllerClasses/Lieferschein: initVersandadressenExport, getVersanddaten, saveVersanddaten), as the delivery note
    /// screens run it, with the old shipping export (cylatroVersandDatenExport) on a faked connection: the template
    /// (dbo.tAdressExportVorlage) and its fields, which the export loads by a hidden query. The hidden line ends and field
    /// formats are the stand-in decoder's placeholders. Booking the packages that the delivery note window took with the note
    /// (setzeVersand): new ones are written with the note's key and today's dates, every one is updated, and the note's
    /// shipping information is sent on (LieferscheinVersandinfoSenden) once.
    /// </summary>
    [TestFixture]
    public class VersandadressenExportTests
    {
        [Test]
        public void VersandadressenExport_WritesTheHeaderAndOneLinePerOrder_LeavingOutFulfilmentNotes_IntoTheTemplatesFile()
        {
            var verbindung = DB.Verbindung;
            string cOrdner = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            try
            {
                var felder = new DataTable();
                felder.Columns.Add("kAdressExportVorlage", typeof(int));
                felder.Columns.Add("nFeldNr", typeof(int));
                felder.Columns.Add("cName", typeof(string));
                felder.Columns.Add("cWert", typeof(string));
                felder.Rows.Add(5, 0, "Vorname", "$#Kunde_Liefer_Vorname#$");
                felder.Rows.Add(5, 1, "PLZ", "$#Kunde_Liefer_PLZ#$");
                var fake = new FakeConnection((sql, p) =>
                {
                    if (sql.StartsWith("SELECT * FROM tAdressExportVorlage", StringComparison.Ordinal))
                        return FakeConnection.Row("kAdressExportVorlage", 5, "cName", "Hermes", "cTrennzeichen", ";", "cKomma", ",",
                            "nKopfzeile", 1, "nZusatzzeile", 0, "cPfad", Path.Combine(cOrdner, "versand_[Jahr].csv"));
                    return sql == string.Format(Hidden.eHJNYN113(2008536), 5) ? felder : null;
                });
                DB.Verbindung = () => fake;
                Func<int, int, int, cylatroLieferschein> lieferschein = (kLieferschein, kBestellung, nFulfillment) =>
                    new cylatroLieferschein { kLieferschein = kLieferschein, kBestellung = kBestellung, nFulfillment = nFulfillment };
                var lieferscheine = new cylatroLieferscheinList
                {
                    lieferschein(1, 10, 0), lieferschein(2, 10, 0), lieferschein(3, 11, 1), lieferschein(4, 12, 0)
                };

                var controller = new ControllerClasses.Lieferschein(lieferscheine[0]);
                controller.initVersandadressenExport(5);
                controller.getVersanddaten(lieferscheine);
                controller.saveVersanddaten();

                string cDatei = Path.Combine(cOrdner, "versand_" + DateTime.Now.Year + ".csv");
                Assert.That(File.Exists(cDatei), Is.True);
                string cInhalt = File.ReadAllText(cDatei);
                Assert.That(cInhalt, Does.StartWith("Vorname;PLZ" + Hidden.eHJNYN113(2008668)));
                // One line for each order of a note that is not fulfilled elsewhere: orders 10 and 12.
                Assert.That(cInhalt.Split(new[] { Hidden.eHJNYN113(2008700) }, StringSplitOptions.None).Length - 1, Is.EqualTo(2));
            }
            finally
            {
                DB.Verbindung = verbindung;
                if (Directory.Exists(cOrdner))
                    Directory.Delete(cOrdner, true);
            }
        }


        [Test]
        public void SetzeVersand_WritesTheNewPackagesWithTheNote_UpdatesEachOne_AndSendsTheShippingInformationOnce()
        {
            var verbindung = DB.Verbindung;
            var spalten = (System.Collections.IDictionary)typeof(cylatroObject).GetField("dSpaltenJeTabelle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            lock (spalten)
                spalten.Remove("tVersand");
            try
            {
                var fake = new FakeConnection((sql, p) =>
                {
                    if (sql == "SELECT TOP 0 * FROM tVersand")
                        return FakeConnection.Row("kVersand", 0, "kLieferschein", 0, "cIdentCode", "", "dVersendet", DateTime.MinValue, "dErstellt", DateTime.MinValue);
                    if (sql.StartsWith("INSERT INTO tVersand (", StringComparison.Ordinal))
                        return FakeConnection.Row("kVersand", 32);
                    return null;
                });
                DB.Verbindung = () => fake;
                var neu = new cylatroVersand { cIdentCode = "00340434" };
                var alt = new cylatroVersand { kVersand = 31, cIdentCode = "00340435", dVersendet = new DateTime(2026, 3, 2) };
                alt.FilledFromDB = true;
                var pakete = new cylatroVersandList { neu, alt };

                var fehler = new ControllerClasses.Lieferschein(new cylatroLieferschein { kLieferschein = 7 }).setzeVersand(pakete, false, false);

                Assert.That(fehler, Is.Empty);
                Assert.That(fake.Sent("INSERT INTO tVersand ("), Has.Count.EqualTo(1));
                Assert.That(fake.Inserted("tVersand", "cIdentCode"), Is.EqualTo("00340434"));
                Assert.That(fake.Inserted("tVersand", "kLieferschein"), Is.EqualTo(7));
                Assert.That((DateTime)fake.Inserted("tVersand", "dVersendet"), Is.EqualTo(DateTime.Now).Within(TimeSpan.FromMinutes(1)));
                Assert.That(fake.Sent("UPDATE tVersand SET ").Select(u => u.Values.OfType<int>().Contains(7)), Is.EqualTo(new[] { true, true }));
                Assert.That(alt.dVersendet, Is.EqualTo(new DateTime(2026, 3, 2)));
                // The shipping information of the note is read once, however many packages there are.
                Assert.That(fake.Sent("SELECT * FROM tLieferschein WHERE"), Has.Count.EqualTo(1));
            }
            finally
            {
                DB.Verbindung = verbindung;
                lock (spalten)
                    spalten.Remove("tVersand");
            }
        }
    }
}
