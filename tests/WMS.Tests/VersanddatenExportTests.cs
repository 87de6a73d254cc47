/*
 * Exports delivery note 7 twice and checks the single file that its template writes. The fake
 * returns three parcels: two of method 5 (DHL, template 3) and one of method 6 (Abholung, template
 * 0). Template 3 writes a header line and a parcel count into dhl.csv in a fresh temp folder. Only
 * method 5 is expected to produce a file. The expected lines Pakete, 2, 2 show that the second
 * export adds its body line under the first without a second header.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using drariLin.Tests;
using NUnit.Framework;
using prireTec.classes.solsaTec;
using WMS.Core.Controller;

namespace WMS.Tests
{
    /// <summary>
    /// The shipping data export after packing (the packing views, the shipping store): a delivery note's parcels go through
    /// the Wawi's shipping data export, per shipping method, into the file of the method's export template.
    /// </summary>
    [TestFixture]
    public class VersanddatenExportTests
    {
        private FakeConnection fake;
        private string ordner;

        [SetUp]
        public void Database()
        {
            // Each test gets a folder of its own, which TearDown deletes with its contents.
            ordner = Path.Combine(Path.GetTempPath(), "wms-export-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ordner);
            fake = new FakeConnection(Answer);
            prireTec.DB.Verbindung = () => fake;
        }

        [TearDown]
        public void Reset()
        {
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            Directory.Delete(ordner, true);
        }

        private DataTable Answer(string sql, IDictionary<string, object> parameters)
        {
            if (sql.StartsWith("SELECT * FROM tVersand WHERE kLieferschein", StringComparison.Ordinal))
            {
                var pakete = FakeConnection.Row("kVersand", 1, "kLieferschein", 7, "kVersandArt", 5);
                pakete.Rows.Add(2, 7, 5);
                pakete.Rows.Add(3, 7, 6);
                return pakete;
            }
            if (sql.StartsWith("SELECT * FROM tVersandArt WHERE", StringComparison.Ordinal))
                return (int)parameters["@pk0"] == 5
                    ? FakeConnection.Row("kVersandArt", 5, "cName", "DHL", "kVersanddatenExportVorlage", 3)
                    : FakeConnection.Row("kVersandArt", 6, "cName", "Abholung", "kVersanddatenExportVorlage", 0);
            if (sql.StartsWith("SELECT * FROM tExportvorlage WHERE", StringComparison.Ordinal))
                return FakeConnection.Row("kExportvorlage", 3, "nType", 1, "nExistingFileAction", 5, "cFilenameTemplate", Path.Combine(ordner, "dhl.csv"),
                    "cHeaderTemplate", "Pakete", "cBodyTemplate", "{{ Pakete.size }}");
            return null;
        }

        [Test]
        public void Export_WritesTheParcelsOfEachShippingMethodWithATemplateIntoItsFile()
        {
            var oLieferschein = new cylatroLieferschein();
            oLieferschein.kLieferschein = 7;

            new VersanddatenExportWMS().Export(oLieferschein);
            new VersanddatenExportWMS().Export(oLieferschein);

            Assert.That(Directory.GetFiles(ordner), Is.EqualTo(new[] { Path.Combine(ordner, "dhl.csv") }));
            Assert.That(File.ReadAllLines(Path.Combine(ordner, "dhl.csv")), Is.EqualTo(new[] { "Pakete", "2", "2" }));
        }
    }
}
