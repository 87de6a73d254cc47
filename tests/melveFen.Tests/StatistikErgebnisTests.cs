/*
 * Checks how an evaluation's matrix becomes the rows, columns and chart series of the result list,
 * and how the 3D settings control and the titled list control mirror and change their data
 * sources. A shared helper builds a three-month matrix whose sort keys differ from the input
 * order, so the tests can see the rows reordered. Each test binds its data to a real WinForms
 * control and finds child controls by their designer names. It then works those controls as a user
 * would and reads the effect back from the bound objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Statistik.Datenzugriffsschicht.Datentypen;
using CYLATRO.Statistik.Oeffentlich.Auswertungsergebnis;
using CYLATRO.Statistik.Oeffentlich.Auswertungsergebnis.Columns;
using CYLATRO.Statistik.Oeffentlich.Auswertungsergebnis.Zellen;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.ChartEinstellungen;
using melveFen.Forms.Statistik.GlobaleStatistik.ChartEinstellungen.Controls;
using melveFen.Forms.Statistik.GlobaleStatistik.ChartEinstellungen.XBasedList;
using melveFen.Forms.Statistik.Resources;
using melveFen.Forms.Statistik.TypStatistiken;
using melveFen.Forms.Statistik.TypStatistiken.Controls;
using NUnit.Framework;

namespace melveFen.Tests
{
    /// <summary>
    /// The result side of the new statistics: an evaluation's matrix shown in the result list (a row per group in the
    /// groups' order, the average and total columns, the closing row), and the chart's 3D settings on their sliders.
    /// </summary>
    [TestFixture]
    public class StatistikErgebnisTests
    {
        [Test]
        public void ErgebnisListe_ShowsTheGroupsInOrder_WithTheirTotalAndAverage_AndTheClosingRow()
        {
            // The sort keys 2, 1, 3 put February first. Jan sums to 10 + 20 + 1.5 = 31.5, Feb to 5
            // + 0 + 2.25 = 7.25 and Mrz to 3. Over the three value columns that gives averages of
            // 10.5, about 2.42 and 1.
            var matrix = Matrix(new[] { ("Jan", 2.0, 10m, 20m, 1.5m), ("Feb", 1.0, 5m, 0m, 2.25m), ("Mrz", 3.0, 1m, 1m, 1m) });
            var liste = new XBasedMatrixList(matrix);

            using (var listView = new DataListView())
            {
                // Binding the list builds its headers and rows. The columns are then found by
                // their captions, so the assertions don't depend on column order.
                listView.DataSource = liste;
                var spalten = listView.Columns.Cast<ColumnHeader>().Select(c => c.Text).ToList();
                int gruppe = spalten.IndexOf("Monat"), durchschnitt = spalten.IndexOf(StatistikResources.Ergebnis_Spalte_Durchschnitt_Anzeigename), gesamt = spalten.IndexOf(StatistikResources.Ergebnis_Spalte_Gesamt_Anzeigename);
                Assert.That(new[] { gruppe, durchschnitt, gesamt }, Has.None.EqualTo(-1));

                var zeilen = listView.Items.Cast<ListViewItem>().ToList();
                // Rows follow the sort key, not the input order, and the closing row comes last.
                Assert.That(zeilen.Select(z => z.SubItems[gruppe].Text), Is.EqualTo(new[] { "Februar", "Januar", "März", "Durchschnitt" }));
                // a group's total: its integer and decimal values; its average: the total over the integer and decimal columns
                Assert.That(zeilen[1].SubItems[gesamt].Text, Is.EqualTo(31.5.ToString("N")));
                Assert.That(zeilen[1].SubItems[durchschnitt].Text, Is.EqualTo(10.5.ToString("N")));
                // Feb: 7.25 / 3 = 2.4166…, which the N format rounds to two places. The expected
                // text uses the same format, so the culture's separators match.
                Assert.That(zeilen[0].SubItems[durchschnitt].Text, Is.EqualTo(2.42.ToString("N")));
                // the closing row: all values of all groups, and that over the integer and decimal columns
                Assert.That(zeilen[3].SubItems[gesamt].Text, Is.EqualTo(41.75.ToString("N")));
                // 41.75 = 31.5 + 7.25 + 3, and 41.75 / 3 = 13.916… shows as 13.92.
                Assert.That(zeilen[3].SubItems[durchschnitt].Text, Is.EqualTo(13.92.ToString("N")));
            }
        }

        [Test]
        public void ErgebnisListe_SeriesAreTheFloatingPointColumns_ColoursSwitchForAllRows()
        {
            // Two rows with sort keys 1 and 2. Each value column holds a cell for row 1 only, so
            // row 2 has no stored values.
            var zeilen = new List<MatrixRow> { new MatrixRow(1, 1), new MatrixRow(2, 2) };
            var matrix = new MatrixList(zeilen,
                new MatrixGruppierungsColumn("Kunde", new Spalteninfo("kKunde", SpaltenDatenTyp.Integer), new[] { new MatrixZelle(1, "Meier"), new MatrixZelle(2, "Huber") }, zeilen),
                new[]
                {
                    new MatrixWerteColumn(new Spalteninfo("Umsatz", SpaltenDatenTyp.Fließkommanzahl), 1, new[] { new MatrixZelle(1, 3.5m) }, zeilen),
                    new MatrixWerteColumn(new Spalteninfo("Aufträge", SpaltenDatenTyp.Integer), 2, new[] { new MatrixZelle(1, 2) }, zeilen)
                });

            // ZeigeHintergrundfarbe is set at construction and is expected to reach every row, the
            // closing one included.
            var liste = new XBasedMatrixList(matrix) { ZeigeHintergrundfarbe = true };

            // Only the floating-point column becomes a chart series; the integer orders column
            // stays out.
            Assert.That(liste.Serien.Select(s => s.Name), Is.EqualTo(new[] { "Umsatz" }));
            // The series carries the grouping column's data type, Integer from kKunde, not its
            // own.
            Assert.That(liste.Serien[0].GruppierungsDatentyp, Is.EqualTo(SpaltenDatenTyp.Integer));
            Assert.That(liste.Select(z => z.Anzeigename), Is.EqualTo(new[] { "Meier", "Huber", "Durchschnitt" }));
            Assert.That(liste.All(z => z.ShowColors), Is.True);
            // Row 2 has no cell in the column read here, so the value defaults to 0m.
            Assert.That(matrix.GetWertOrDefault(zeilen[1], matrix.Columns[1]), Is.EqualTo(0m));
        }

        [Test]
        public void DreiDEinstellungen_SlidersShowAndSetTheSettings_ResetAndSwitchOff()
        {
            // The starting values are not the defaults, so the sliders can be seen to pick them up
            // and the reset can be seen to change them.
            var einstellungen = new BausteinDreidimensionaleEinstellungen { RotationHorizontal = -45, TiefenGraph = 300 };
            using (var form = new Form())
            {
                var control = new DreiDEinstellungenControl { DataSource = einstellungen };
                form.Controls.Add(control);
                // The control sits on a shown form so it is created as it would be on screen
                // before its children are read.
                form.Show();

                // The search includes nested containers, so each slider is found by its designer
                // name wherever it sits.
                var horizontal = (StatistikReglerControl)control.Controls.Find("_stReglerControlHorizontal", true)[0];
                var tiefe = (StatistikReglerControl)control.Controls.Find("_stReglerControlTiefeGraph", true)[0];
                Assert.That(horizontal.DataSource.Wert, Is.EqualTo(-45));
                Assert.That(tiefe.DataSource.Wert, Is.EqualTo(300));

                var regler = tiefe.Controls.OfType<TrackBar>().Single();
                regler.Value = 700;
                // Setting Value in code raises no Scroll event, which WinForms raises only for
                // user moves. OnScroll is therefore invoked through reflection to act like
                // dragging the slider to 700.
                typeof(TrackBar).GetMethod("OnScroll", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(regler, new object[] { EventArgs.Empty });
                Assert.That(einstellungen.TiefenGraph, Is.EqualTo(700));

                ((Button)control.Controls.Find("btnReset", true)[0]).PerformClick();
                // Reset restores the defaults and both sliders follow, including the horizontal
                // rotation that was never moved on screen.
                Assert.That(einstellungen.TiefenGraph, Is.EqualTo(einstellungen.TiefenGraphDefault));
                Assert.That(tiefe.DataSource.Wert, Is.EqualTo(einstellungen.TiefenGraphDefault));
                Assert.That(horizontal.DataSource.Wert, Is.EqualTo(einstellungen.RotationHorizontalDefault));

                ((CheckBox)control.Controls.Find("cbAktiviereDreiD", true)[0]).Checked = false;
                // Unchecking 3D clears the flag on the settings and disables the group that holds
                // the sliders.
                Assert.That(einstellungen.DreidimensionalAktiv, Is.False);
                Assert.That(control.Controls.Find("grbEinstellungen", true)[0].Enabled, Is.False);
            }
        }

        [Test]
        public void TitelListe_ShowsTheTemplatesNameAndItsResult()
        {
            var vorlage = new SubStatistikVorlage { Name = "Umsatz je Monat" };
            using (var control = new TitelDataListViewControl(vorlage))
            {
                var titel = control.Controls.Find("lblTitel", true)[0];
                Assert.That(titel.Text, Is.EqualTo("Umsatz je Monat"));
                // The label follows a later change of Name, so it stays bound to the template
                // rather than copying the name once.
                vorlage.Name = "Umsatz je Quartal";
                Assert.That(titel.Text, Is.EqualTo("Umsatz je Quartal"));

                control.Ergebnisse = new XBasedMatrixList(Matrix(new[] { ("Jan", 1.0, 1m, 2m, 3m) }));
                var liste = (DataListView)control.Controls.Find("dlvErgebnisse", true)[0];
                // One month yields two list items: the month's row and the closing row.
                Assert.That(liste.Items.Count, Is.EqualTo(2));
                Assert.That(liste.Columns.Cast<ColumnHeader>().Select(c => c.Text), Has.Member("Monat"));
            }
        }

        /// <summary>A month's matrix: the grouping column with the months' names, two integer columns and a decimal one.</summary>
        private static MatrixList Matrix(IEnumerable<(string Id, double Sortierung, decimal Shop, decimal Ebay, decimal Amazon)> monate)
        {
            // The input is materialised once because the cell selectors below index it by the row
            // position i, in the same order as zeilen.
            var werte = monate.ToList();
            // Each month's short Id is the row's unique key, and its sort key comes from the
            // tuple, so rows can be listed in an order other than the one given.
            var zeilen = werte.Select(m => new MatrixRow(m.Id, m.Sortierung)).ToList();
            // Maps each Id to the name shown in the grouping column. An Id missing from this map
            // throws KeyNotFoundException.
            var namen = new Dictionary<string, string> { { "Jan", "Januar" }, { "Feb", "Februar" }, { "Mrz", "März" } };
            // Value columns are numbered 1 to 3. The int cast truncates the two integer columns,
            // so only Amazon keeps fractions such as 1.5 or 2.25.
            return new MatrixList(zeilen,
                new MatrixGruppierungsColumn("Monat", new Spalteninfo("Monat", SpaltenDatenTyp.Datum), zeilen.Select(z => new MatrixZelle(z.EindeutigeId, namen[(string)z.EindeutigeId])), zeilen),
                new[]
                {
                    new MatrixWerteColumn(new Spalteninfo("Shop", SpaltenDatenTyp.Integer), 1, zeilen.Select((z, i) => new MatrixZelle(z.EindeutigeId, (int)werte[i].Shop)), zeilen),
                    new MatrixWerteColumn(new Spalteninfo("eBay", SpaltenDatenTyp.Integer), 2, zeilen.Select((z, i) => new MatrixZelle(z.EindeutigeId, (int)werte[i].Ebay)), zeilen),
                    new MatrixWerteColumn(new Spalteninfo("Amazon", SpaltenDatenTyp.Decimal), 3, zeilen.Select((z, i) => new MatrixZelle(z.EindeutigeId, werte[i].Amazon)), zeilen)
                });
        }
    }
}
