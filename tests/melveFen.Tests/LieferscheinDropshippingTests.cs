using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Versand.Lieferschein;
using NUnit.Framework;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The delivery note window's drop shipping (its button opens the first commit's LieferscheinDropShippingBestellung for the
    /// chosen supplier and the note's open positions that he can deliver): OK orders the checked positions at the supplier as a
    /// drop shipping supplier order, with the order's delivery note and the position on it, on a faked connection.
    /// </summary>
    [TestFixture]
    public class LieferscheinDropshippingTests
    {
        /// <summary>The columns of the tables the order writes, as the record layer reads a table's layout.</summary>
        private static System.Data.DataTable Layout(string table)
        {
            string[] columns;
            switch (table)
            {
                case "tLieferantenBestellung":
                    columns = new[] { "kLieferantenBestellung", "kLieferant", "nDropShipping", "cBezugsAuftragsNummer", "kLieferschein", "nStatus" };
                    break;
                case "tLieferantenBestellungPos":
                    columns = new[] { "kLieferantenBestellungPos", "kLieferantenBestellung", "kArtikel", "cLieferantenArtNr", "fMenge", "kLieferscheinPos" };
                    break;
                case "tLieferschein":
                    columns = new[] { "kLieferschein", "kBestellung", "cLieferscheinNr", "kLieferantenBestellung" };
                    break;
                case "tLieferscheinPos":
                    columns = new[] { "kLieferscheinPos", "kLieferschein", "kBestellPos", "fAnzahl" };
                    break;
                default:
                    return null;
            }
            var layout = new System.Data.DataTable();
            foreach (string column in columns)
                layout.Columns.Add(column, column.StartsWith("c") ? typeof(string) : column.StartsWith("f") ? typeof(double) : typeof(int));
            return layout;
        }

        /// <summary>
        /// The record layer keeps each table's columns once read: this test's layouts count, not those of a test before, and
        /// it leaves none of its own to the tests after.
        /// </summary>
        private static void VergissSpalten()
        {
            var spalten = (System.Collections.IDictionary)typeof(cylatroObject).GetField("dSpaltenJeTabelle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            lock (spalten)
                spalten.Clear();
        }

        [Test]
        public void Ok_OrdersTheCheckedPositionAtTheSupplier_AsADropShippingOrder_WithTheOrdersDeliveryNote()
        {
            VergissSpalten();
            var verbindung = DB.Verbindung;
            var fake = new FakeConnection((sql, p) =>
                sql.Contains("FROM Verkauf.tAuftragPosition")
                    ? FakeConnection.Row("kAuftragPosition", 90, "kAuftrag", 9, "kArtikel", 5, "cArtNr", "A-5", "cName", "Schraube", "fAnzahl", 2.0m)
                : sql.Contains("FROM tBestellung") || sql.Contains("FROM dbo.tBestellung")
                    ? FakeConnection.Row("kBestellung", 9, "cBestellNr", "AU-9", "kFirma", 1, "tBenutzer_kBenutzer", 1)
                : sql.Contains("FROM tLiefArtikel ") && sql.Contains("tLieferant_kLieferant =") && !sql.StartsWith("SELECT COUNT")
                    ? FakeConnection.Row("kLiefArtikel", 30, "tArtikel_kArtikel", 5, "tLieferant_kLieferant", 7, "cLiefArtNr", "H-5", "cName", "Holzschraube", "fEKNetto", 1.5)
                : sql.StartsWith("SELECT TOP 0 * FROM ")
                    ? Layout(sql.Substring("SELECT TOP 0 * FROM ".Length).Trim())
                : sql.Contains(" OUTPUT INSERTED.")
                    ? FakeConnection.Row("kNeu", 40)
                : null);
            DB.Verbindung = () => fake;
            var meldungen = new System.Collections.Generic.List<string>();
            System.EventHandler schliessen = (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.OfType<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
                {
                    meldungen.Add(box.Text);
                    box.Close();
                }
            };
            Application.Idle += schliessen;
            try
            {
                var lieferant = new cylatroLieferant();
                lieferant.set("kLieferant", 7);
                lieferant.set("cFirma", "Holz AG");
                // An article row of the dialog's list: no surcharge, freight or discount type, no discount.
                var position = new cylatroLieferscheinpos { kBestellPos = 90 };
                position.set("fAnzahl", 2.0);
                position.set("PosTypeExtended", "");
                position.set("Rabatt", "");
                var positionen = new cylatroLieferscheinposList();
                positionen.Add(position);

                using (var dialog = new LieferscheinDropShippingBestellung(lieferant, positionen, 9))
                {
                    dialog.Show();
                    ((privaNix.cylatroDialogFooter)dialog.Controls.Find("dialogFooter", true)[0]).getButton(privaNix.cylatroFooterType.OK).PerformClick();

                    Assert.That(dialog.BestelltePosten.Single(), Is.SameAs(position));
                }
                Assert.That(new[] { fake.Inserted("tLieferantenBestellung", "kLieferant"), fake.Inserted("tLieferantenBestellung", "nDropShipping"),
                    fake.Inserted("tLieferantenBestellung", "cBezugsAuftragsNummer") }, Is.EqualTo(new object[] { 7, 1, "AU-9" }));
                Assert.That(fake.Inserted("tLieferschein", "kBestellung"), Is.EqualTo(9));
                Assert.That(new[] { fake.Inserted("tLieferantenBestellungPos", "kArtikel"), fake.Inserted("tLieferantenBestellungPos", "cLieferantenArtNr"),
                    fake.Inserted("tLieferantenBestellungPos", "fMenge") }, Is.EqualTo(new object[] { 5, "H-5", 2.0 }));
                Assert.That(meldungen, Is.Empty);
            }
            finally
            {
                Application.Idle -= schliessen;
                DB.Verbindung = verbindung;
                VergissSpalten();
            }
        }
    }
}
