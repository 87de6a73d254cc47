/*
 * Runs the bulk feature editor for articles 7 and 8 against a fake database and reads back what is
 * saved. Bearbeiten hooks an Idle handler that fills in the editor: it searches "Gr", selects one
 * result, assigns it and applies the test's options. The handler then confirms every modal window
 * with OK. The saved features are read from the parameters of the delete statements, one per
 * article. The three tests differ only in the value picked and the option set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The bulk editing of features (CYLATRO_MerkmaleMengenBerarbeitung) for the articles 7 and 8: 7 has "Farbe" (3)
    /// "Rot" (31), 8 has "Farbe" "Blau" (32) and "Größe" (5) "XL" (42); the search for "Gr" finds "Grün" (33) of "Farbe"
    /// and "XL".
    /// </summary>
    [TestFixture]
    public class MerkmaleMengenBearbeitungTests
    {
        [TearDown]
        public void Reset()
        {
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        private static DataTable Tabelle(string[] spalten, params object[][] zeilen)
        {
            var tabelle = new DataTable();
            for (int i = 0; i < spalten.Length; i++)
                tabelle.Columns.Add(spalten[i], zeilen.Length > 0 ? zeilen[0][i].GetType() : typeof(object));
            foreach (object[] zeile in zeilen)
                tabelle.Rows.Add(zeile);
            return tabelle;
        }

        private static drariLin.Tests.FakeConnection Datenbank()
        {
            return new drariLin.Tests.FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT tArtikel.cArtNr", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("cArtNr", "A", "cName", "Tasse", "fArtGewicht", 0m, "fGewicht", 0m, "fBreite", 0m, "fHoehe", 0m, "fLaenge", 0m, "fEKNetto", 0m);
                // The parameter is a boxed int, so the static Equals compares by value where == on
                // object would compare references.
                if (sql.StartsWith("SELECT tArtikelMerkmal.kMerkmal", StringComparison.Ordinal))
                    return Equals(parameters["@kArtikel"], 7)
                        ? Tabelle(new[] { "kMerkmal", "kMerkmalWert", "cWert" }, new object[] { 3, 31, "Rot" })
                        : Tabelle(new[] { "kMerkmal", "kMerkmalWert", "cWert" }, new object[] { 3, 32, "Blau" }, new object[] { 5, 42, "XL" });
                // The only search that returns results, with Grün (33) of feature 3 and XL (42) of
                // feature 5.
                if (sql.StartsWith("SELECT tMerkmal.kMerkmal", StringComparison.Ordinal) && Equals(parameters["@cSuche"], "%Gr%"))
                    return Tabelle(new[] { "kMerkmal", "cName", "kMerkmalWert", "cWert" }, new object[] { 3, "Farbe", 33, "Grün" }, new object[] { 5, "Größe", 42, "XL" });
                return null;
            });
        }

        /// <summary>Runs the entry point for "7;8"; the value <paramref name="wert"/> is gathered, <paramref name="optionen"/> sets the dialog, which is confirmed. Per article saved, its features as feature and value keys.</summary>
        private static Dictionary<int, int[][]> Bearbeiten(string wert, Action<Form> optionen)
        {
            var fake = Datenbank();
            prireTec.DB.Verbindung = () => fake;
            EventHandler idle = (sender, e) =>
            {
                // Any modal window counts; one that is not the editor, such as a question, is only
                // confirmed with OK.
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                if (form == null)
                    return;
                if (form.Name == "MerkmaleMengenBearbeitenView")
                {
                    form.Controls.Find("tbSuche", true).Single().Text = "Gr";
                    ((Button)form.Controls.Find("btnSuchen", true).Single()).PerformClick();
                    ((ListView)form.Controls.Find("lvSuchergebnisse", true).Single()).Items.Cast<ListViewItem>().Single(item => item.SubItems[1].Text == wert).Selected = true;
                    ((Button)form.Controls.Find("btnZuweisen", true).Single()).PerformClick();
                    optionen(form);
                }
                // Setting DialogResult on a modal form closes it, which ends its ShowDialog.
                form.DialogResult = DialogResult.OK;
            };
            // Bound: windows still open after a minute are closed, and the test fails on what is missing.
            var zeit = new Timer { Interval = 60000 };
            // Closes all modal forms, not only the editor.
            zeit.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.Close());
            Application.Idle += idle;
            zeit.Start();
            try
            {
                Assert.That(new CQuadeDor().CYLATRO_MerkmaleMengenBerarbeitung("127.0.0.1,1", "Wawi", "sa", "x", 1, "7;8"), Is.EqualTo(0));
            }
            finally
            {
                zeit.Dispose();
                Application.Idle -= idle;
            }
            // Reads @kMerkmal0/@kMerkmalWert0, then index 1, and so on up to the first missing
            // index; in the first test, article 8 gives [[5,42],[3,33]]. A second statement for
            // the same article would make ToDictionary throw.
            return fake.Sent("SET XACT_ABORT ON; BEGIN TRANSACTION; DELETE FROM dbo.tArtikelMerkmal").ToDictionary(p => (int)p["@kArtikel"],
                p => Enumerable.Range(0, p.Count).TakeWhile(i => p.ContainsKey("@kMerkmal" + i)).Select(i => new[] { (int)p["@kMerkmal" + i], (int)p["@kMerkmalWert" + i] }).ToArray());
        }

        [Test]
        public void MerkmaleMengenBerarbeitung_TakingOver_ReplacesTheArticlesValuesOfThatFeature()
        {
            var gespeichert = Bearbeiten("Grün", dialog => { });

            Assert.That(gespeichert[7], Is.EqualTo(new[] { new[] { 3, 33 } }));
            // XL of feature 5 stays, while Blau, the old value of feature 3, is replaced by Grün,
            // which comes last.
            Assert.That(gespeichert[8], Is.EqualTo(new[] { new[] { 5, 42 }, new[] { 3, 33 } }));
        }

        [Test]
        public void MerkmaleMengenBerarbeitung_TakingOverKeepingTheAssigned_AddsTheValueBesideThem()
        {
            var gespeichert = Bearbeiten("Grün", dialog => ((CheckBox)dialog.Controls.Find("cbBereitsZugewieseneBelassen", true).Single()).Checked = true);

            // With the box checked, Rot stays and Grün joins it under the same feature 3.
            Assert.That(gespeichert[7], Is.EqualTo(new[] { new[] { 3, 31 }, new[] { 3, 33 } }));
        }

        [Test]
        public void MerkmaleMengenBerarbeitung_Deleting_RemovesTheValueWhereAnArticleHasIt()
        {
            var gespeichert = Bearbeiten("XL", dialog => ((RadioButton)dialog.Controls.Find("rbMerkmaleLoeschen", true).Single()).Checked = true);

            // Only article 8 has XL, so only it is saved, and Blau remains its one feature.
            Assert.That(gespeichert.Keys, Is.EqualTo(new[] { 8 }));
            Assert.That(gespeichert[8], Is.EqualTo(new[] { new[] { 3, 32 } }));
        }
    }
}
