/*
 * Checks how setzeVersandAbschluss treats the parcels of one delivery note. The fake answers the
 * tVersand schema query with its columns, and each shipping-method query with a row whose export
 * template is 9 for method 6 and 0 for any other method. A parcel without a method is expected to
 * take the chosen method 5. Parcels whose method has no export template are expected to be marked
 * as sent, and all three parcels are expected to be written back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using drariLin.Tests;
using NUnit.Framework;
using prireTec.classes.solsaTec;
using WMS.Core.Controller;

namespace WMS.Tests
{
    /// <summary>
    /// Closing the shipment of a packed delivery note (VersandSetzenWMS), as the packing views do after the parcels are made
    /// (faked connection).
    /// </summary>
    [TestFixture]
    public class VersandAbschlussTests
    {
        private FakeConnection fake;

        [SetUp]
        public void Database()
        {
            // Shipping method 5 hands its data to no tool; 6 has an export template.
            fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT TOP 0 * FROM tVersand", StringComparison.Ordinal))
                    return Spalten("kVersand", "kLieferschein", "kVersandArt", "dVersendet", "fGewicht");
                if (sql.StartsWith("SELECT * FROM tVersandArt", StringComparison.Ordinal))
                {
                    // The method key is read from the first parameter whatever its name, so
                    // methods 5 and 6 are both answered by this one branch.
                    int kVersandArt = Convert.ToInt32(parameters.Values.First());
                    return FakeConnection.Row("kVersandArt", kVersandArt, "kVersanddatenExportVorlage", kVersandArt == 6 ? 9 : 0, "nVersandSchnittstelle", 0);
                }
                return null;
            });
            prireTec.DB.Verbindung = () => fake;
        }

        [TearDown]
        public void Reset()
        {
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        [Test]
        public void ParcelsOfAMethodWithoutShippingTool_AreShipped_TheOthersWaitForTheirShippingData()
        {
            var ohneTool = new cylatroVersand { kVersand = 1, kLieferschein = 3, kVersandArt = 5 };
            var mitExport = new cylatroVersand { kVersand = 2, kLieferschein = 3, kVersandArt = 6 };
            var ohneArt = new cylatroVersand { kVersand = 3, kLieferschein = 3 };
            var lieferschein = new cylatroLieferschein { kLieferschein = 3 };
            lieferschein.Versand = new cylatroVersandList { ohneTool, mitExport, ohneArt };
            var gewaehlt = new cylatroVersandart { kVersandArt = 5 };

            new VersandSetzenWMS().setzeVersandAbschluss(lieferschein, gewaehlt);

            Assert.That(ohneArt.kVersandArt, Is.EqualTo(5));
            // Parcel 2 (method 6, template 9) keeps dVersendet at MinValue, while parcels 1 and 3
            // get a shipping date.
            Assert.That(new[] { ohneTool, mitExport, ohneArt }.Select(p => p.dVersendet > DateTime.MinValue), Is.EqualTo(new[] { true, false, true }));
            Assert.That(fake.Sent("UPDATE tVersand").Count, Is.EqualTo(3));
        }

        /// <summary>
        /// Builds an empty table whose columns have no type given, so they default to string, as
        /// the answer to the schema query.
        /// </summary>
        private static DataTable Spalten(params string[] spalten)
        {
            var table = new DataTable();
            foreach (string spalte in spalten)
                table.Columns.Add(spalte);
            return table;
        }
    }
}
