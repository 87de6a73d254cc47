/*
 * Checks three things about export templates. First, a template turned into XML and read back
 * keeps its texts, type and file action, while a document with another root is refused. Second, an
 * ExportWriter built from template text alone lets its FileExists handler choose to append to an
 * existing file. Third, an old address export template is converted into a new one, with its field
 * rows and records answered by a FakeConnection according to the statement text. The third test
 * replaces DB.Verbindung and clears a cached column list before and after it runs, and restores
 * both in finally.
 */
using System;
using System.Data;
using System.IO;
using System.Xml.Linq;
using melveFen.Classes.Database;
using melveFen.Classes.Templates.Renderer;
using melveFen.Classes.Tools;
using melveFen.Classes.Versand.VersanddatenExport;
using NUnit.Framework;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Tests
{
    /// <summary>
    /// An export template written to its file and read back (ctrlExportvorlage); a file of another layout is refused. An old
    /// shipping export template (dbo.tAdressExportVorlage and its fields, on a faked connection) converted into a new one, as
    /// 036's CYLATRO_VersanddatenexportvorlagenKonvertieren does, whose writer then writes its header and lines.
    /// </summary>
    [TestFixture]
    public class ExportvorlageTests
    {
        [Test]
        public void ToXmlAndImport_GiveTheTemplateBack_AnotherFileIsRefused()
        {
            var vorlage = cylatroExportvorlage.CreateNew(cylatroExportvorlage.ExportVorlagenTyp.Versanddaten);
            vorlage.cName = "DHL Versanddaten";
            vorlage.cBeschreibung = "Tagesexport";
            vorlage.cFilenameTemplate = "versand_{{ datum }}.csv";
            vorlage.nExistingFileAction = cylatroExportvorlage.ExistingFileActions.Append;
            // A minimal but well-formed XSLT root, so the content can be parsed again after the
            // round trip.
            vorlage.cContentXml = "<xsl:stylesheet xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\" version=\"1.0\" />";

            // ToXml's result goes through ToString and XDocument.Parse before Import, so the
            // template is read back from text rather than from the same object tree.
            cylatroExportvorlage gelesen = ctrlExportvorlage.Import(XDocument.Parse(ctrlExportvorlage.ToXml(vorlage).ToString()));

            Assert.That(new[] { gelesen.cName, gelesen.cBeschreibung, gelesen.cFilenameTemplate }, Is.EqualTo(new[] { "DHL Versanddaten", "Tagesexport", "versand_{{ datum }}.csv" }));
            Assert.That(gelesen.nExistingFileAction, Is.EqualTo(cylatroExportvorlage.ExistingFileActions.Append));
            Assert.That(gelesen.nType, Is.EqualTo(cylatroExportvorlage.ExportVorlagenTyp.Versanddaten));
            // Only the root's local name is compared, so the content must still come back as XML
            // whose root is a stylesheet.
            Assert.That(XElement.Parse(gelesen.cContentXml).Name.LocalName, Is.EqualTo("stylesheet"));
            // A document whose root is any other element makes Import throw a SolvableException.
            Assert.That(() => ctrlExportvorlage.Import(XDocument.Parse("<Andere />")), Throws.InstanceOf<CYLATRO.Shared.Exceptions.SolvableException>());
        }

        [Test]
        public void ExportWriter_OfTheTemplateTextsAlone_LetsItsFileExistsSubscriberChooseForAnExistingFile()
        {
            // A fresh GUID in N format gives each run its own file, which starts with the single
            // line alt.
            string cDatei = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
            File.WriteAllLines(cDatei, new[] { "alt" });
            try
            {
                var writer = new ExportWriter(cDatei, "neu", null);
                // The handler runs for the existing file and answers Append, so the expected
                // content keeps alt in front of neu.
                writer.FileExists += (sender, e) => e.Action = melveFen.Classes.Versand.VersanddatenExport.Worker.FileExistsEventArgs.Actions.Append;

                // A single null render item: the text neu needs no data, and this one item yields
                // the one line asserted below.
                writer.Write(new prireTec.Templates.Renderer.IRenderData[] { null });

                Assert.That(File.ReadAllLines(cDatei), Is.EqualTo(new[] { "alt", "neu" }));
            }
            finally
            {
                // Deleted in finally, so a failed assertion leaves no file in the temp folder.
                File.Delete(cDatei);
            }
        }

        [Test]
        public void Konvertieren_SavesANewTemplate_WhoseWriterWritesTheOldFieldsOfTheDeliveryNote()
        {
            var verbindung = DB.Verbindung;
            // A folder that does not exist yet; the converted file path points into it, and it is
            // created only just before writing.
            string cOrdner = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            // The record layer keeps a table's columns once read: this test's tExportvorlage has its own, before and after it.
            var spalten = (System.Collections.IDictionary)typeof(cylatroObject).GetField("dSpaltenJeTabelle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            try
            {
                // The old template's field rows; columns are added in the order the Rows.Add
                // values follow: three int columns, then five string columns.
                var felder = new DataTable();
                foreach (string cSpalte in new[] { "kAdressExportVorlage", "nFeldNr", "nMaxlen" })
                    felder.Columns.Add(cSpalte, typeof(int));
                foreach (string cSpalte in new[] { "cName", "cWert", "cPrefix", "cSuffix", "cStandardWert" })
                    felder.Columns.Add(cSpalte, typeof(string));
                // nMaxlen 3 shortens the first name: the address's Maxim is written as Max.
                felder.Rows.Add(5, 0, 3, "Vorname", "$#Kunde_Liefer_Vorname#$", "", "", "");
                felder.Rows.Add(5, 1, 0, "Strasse", "$#Kunde_Liefer_StrasseOHNr#$", "", "", "");
                // The prefix Nr. goes in front of the house number part 12a, giving Nr. 12a.
                felder.Rows.Add(5, 2, 0, "HausNr", "$#Kunde_Liefer_HausNr#$", "Nr. ", "", "");
                // With no placeholder, the field's default value XL is written as it stands.
                felder.Rows.Add(5, 3, 0, "Paketklasse", "", "", "", "XL");
                // The delivery phone is empty in the address row, so the default 0000 is written
                // instead.
                felder.Rows.Add(5, 4, 0, "Tel", "$#Kunde_Liefer_Tel#$", "", "", "0000");
                felder.Rows.Add(5, 5, 0, "Lieferschein", "$#Lieferschein_Nummer#$", "", "", "");
                // The address row has no surname column, so the combined placeholder yields only
                // Maxim.
                felder.Rows.Add(5, 6, 0, "Name", "$#Kunde_Liefer_VornameName#$", "", "", "");
                var fake = new FakeConnection((sql, p) =>
                {
                    // Field rows are answered only for template key 5; any other key gets null,
                    // which FakeConnection turns into an empty table.
                    if (sql.StartsWith("SELECT * FROM tAdressExportFelder WHERE", StringComparison.Ordinal))
                        return (int)p["@kAdressExportVorlage"] == 5 ? felder : null;
                    // The record layer reads the table's layout with this TOP 0 query; the single
                    // row the answer returns types each column (int or string) by the value placed
                    // in it.
                    if (sql == "SELECT TOP 0 * FROM tExportvorlage")
                        return FakeConnection.Row("kExportvorlage", 0, "cName", "", "cBeschreibung", "", "cFilenameTemplate", "", "nExistingFileAction", 0,
                            "cContentXml", "", "nType", 0, "cHeaderTemplate", "", "cBodyTemplate", "");
                    // The insert answers kExportvorlage 9 as the saved template's new key.
                    if (sql.StartsWith("INSERT INTO tExportvorlage (", StringComparison.Ordinal))
                        return FakeConnection.Row("kExportvorlage", 9);
                    if (sql.StartsWith("SELECT * FROM tBestellung WHERE", StringComparison.Ordinal))
                        return FakeConnection.Row("kBestellung", 10, "kLieferAdresse", 20);
                    // Address 20 has no surname and an empty phone, which the Name and Tel fields
                    // rely on.
                    if (sql.StartsWith("SELECT * FROM tlieferadresse WHERE", StringComparison.Ordinal))
                        return FakeConnection.Row("kLieferAdresse", 20, "cVorname", "Maxim", "cStrasse", "Hauptstraße 12a", "cTel", "");
                    return null;
                });
                // Every connection the record layer asks for is this one fake, so the statements
                // of both converting and writing land in a single list.
                DB.Verbindung = () => fake;
                // Removing the cached entry makes the next use of tExportvorlage read its columns
                // through the TOP 0 answer above; the dictionary itself serves as the lock.
                lock (spalten)
                    spalten.Remove("tExportvorlage");
                // Key 5 matches the field rows; separator ; and nKopfzeile 1 produce a header line
                // of field names; [Jahr] in the path becomes the current year.
                var alt = new cylatroAdressexportvorlage { kAdressExportVorlage = 5, cName = "Hermes", cTrennzeichen = ";", nKopfzeile = 1, cPfad = Path.Combine(cOrdner, "hermes_[Jahr].csv") };

                new VersanddatenexportVorlagenKonvertieren().Konvertieren(alt);

                Assert.That(fake.Inserted("tExportvorlage", "cName"), Is.EqualTo("Hermes"));
                Assert.That(fake.Inserted("tExportvorlage", "nType"), Is.EqualTo((int)cylatroExportvorlage.ExportVorlagenTyp.Versanddaten));
                // The template used for writing is rebuilt only from the inserted values, so the
                // writer runs on exactly what the conversion saved.
                var neu = new cylatroExportvorlage
                {
                    cFilenameTemplate = (string)fake.Inserted("tExportvorlage", "cFilenameTemplate"),
                    cHeaderTemplate = (string)fake.Inserted("tExportvorlage", "cHeaderTemplate"),
                    cBodyTemplate = (string)fake.Inserted("tExportvorlage", "cBodyTemplate"),
                    nExistingFileAction = (cylatroExportvorlage.ExistingFileActions)(int)fake.Inserted("tExportvorlage", "nExistingFileAction")
                };
                Directory.CreateDirectory(cOrdner);
                var lieferschein = new cylatroLieferschein { kLieferschein = 7, kBestellung = 10, cLieferscheinNr = "LS-7" };
                // One render item: delivery note LS-7 of order 10 with one empty shipment, which
                // gives the single data line under the header.
                new VersanddatenExportWriter(neu).Write(new[] { new VersanddatenRenderData(lieferschein, new[] { new cylatroVersand() }) });

                string[] zeilen = File.ReadAllLines(Path.Combine(cOrdner, "hermes_" + DateTime.Now.Year + ".csv"));
                // The header joins the field names with ;, and the data line follows the field
                // rows traced above, one field at a time.
                Assert.That(zeilen, Is.EqualTo(new[] { "Vorname;Strasse;HausNr;Paketklasse;Tel;Lieferschein;Name", "Max;Hauptstraße;Nr. 12a;XL;0000;LS-7;Maxim" }));
            }
            finally
            {
                DB.Verbindung = verbindung;
                // Cleared again so that no later test keeps the column layout that was read
                // through the fake.
                lock (spalten)
                    spalten.Remove("tExportvorlage");
                if (Directory.Exists(cOrdner))
                    Directory.Delete(cOrdner, true);
            }
        }
    }
}
