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
    /// formats are the stand-in decoder's placeholders.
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

    }
}
