/*
 * Covers three parts of the chart settings. MigriereDiagrammVorlage.MigriereWerte turns a
 * string-to-string map of old chart settings into a chart template; unknown or unreadable entries
 * fall back and absent keys keep the template's values. ChartContextMenuModel is bound to a
 * BausteinDiagrammAnsicht, and the tests check that changes flow both ways between its menu items
 * and the view. StatistikSerieModel applies its chart type to the Series, limits the types offered
 * for editing, and marks the type column read-only once a pie type is chosen.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.ChartEinstellungen;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.ChartEinstellungen.Diagrammtypen;
using melveFen.Forms.Statistik.StatistikChart;
using melveFen.Forms.Statistik.StatistikChart.Migration;
using melveFen.Forms.Statistik.TypStatistiken.Model;
using NUnit.Framework;

namespace melveFen.Tests
{
    /// <summary>
    /// The statistics' chart settings: an old template's chart settings (as the old statistics keep them in
    /// tStatistikvorlageCharteinstellung) become the new chart template, the chart's context menu shows and sets the
    /// legend and data values, and a series of a type statistic offers the chart types it can take.
    /// </summary>
    [TestFixture]
    public class StatistikChartTests
    {
        [Test]
        public void MigriereWerte_TheOldTemplatesChartSettings_BecomeTheChartTemplate()
        {
            // Every value is a string; the chart type is given as the integer of a SeriesChartType
            // member.
            var vorlage = MigriereDiagrammVorlage.MigriereWerte(new Dictionary<string, string>
            {
                { "Diagrammtyp", ((int)SeriesChartType.Bar).ToString() },
                { "3DAktiv", "False" },
                { "RotationHorizontal", "-45" },
                { "RotationVertikal", "60" },
                { "PERSPEKTIVE", "10" },
                { "KOORDINATENTIEFE", "80" },
                { "GRAPHENTIEFE", "120" },
                { "TRENDANZEIGEN", "True" }
            });

            Assert.That(vorlage.BausteinDiagrammAnsicht.GlobalerDiagrammTyp.ChartDiagrammTyp, Is.EqualTo(SeriesChartType.Bar));
            Assert.That(vorlage.BausteinDiagrammAnsicht.TrendlinieAnzeigen, Is.True);
            var dreiD = vorlage.DreidimensionaleEinstellungen;
            // The five numeric keys map one to one onto these settings, in the order listed here.
            Assert.That(new[] { dreiD.RotationHorizontal, dreiD.RotationVertikal, dreiD.Perspektive, dreiD.TiefenKoordinaten, dreiD.TiefenGraph },
                Is.EqualTo(new[] { -45, 60, 10, 80, 120 }));
            // The string "False" is read as false even though other keys are active.
            Assert.That(dreiD.DreidimensionalAktiv, Is.False);
        }

        [Test]
        public void MigriereWerte_UnknownTypeAndUnreadableValues_FallBack()
        {
            // None of these values can be read as intended, so each setting must fall back.
            var vorlage = MigriereDiagrammVorlage.MigriereWerte(new Dictionary<string, string>
            {
                { "Diagrammtyp", "9999" },
                { "3DAktiv", "1" },
                { "RotationHorizontal", "links" },
                { "RotationVertikal", "oben" }
            });

            Assert.That(vorlage.BausteinDiagrammAnsicht.GlobalerDiagrammTyp, Is.SameAs(Diagrammtypen.BaukastenDiagrammTypen.Standard));
            // "1" does not count as true for the 3D flag.
            Assert.That(vorlage.DreidimensionaleEinstellungen.DreidimensionalAktiv, Is.False);
            // The two rotations fall back differently: the unreadable horizontal value becomes 0,
            // while the vertical one takes RotationVertikalDefault.
            Assert.That(vorlage.DreidimensionaleEinstellungen.RotationHorizontal, Is.EqualTo(0));
            Assert.That(vorlage.DreidimensionaleEinstellungen.RotationVertikal, Is.EqualTo(vorlage.DreidimensionaleEinstellungen.RotationVertikalDefault));
            // keys that are absent leave the template's own values
            Assert.That(vorlage.DreidimensionaleEinstellungen.TiefenGraph, Is.EqualTo(100));
        }

        [Test]
        public void ChartContextMenu_ShowsAndSetsLegendAndDataValues()
        {
            var ansicht = new BausteinDiagrammAnsicht { LegendeEinblenden = true, DatenwerteAnzeigen = false };
            // using disposes the menu model once the checks are done.
            using (var menu = new ChartContextMenuModel { DataSource = ansicht })
            {
                // The first item of each strip is the toggle for its setting.
                var legende = (ToolStripMenuItem)menu.LegendeMenuStrip.Items[0];
                var datenwerte = (ToolStripMenuItem)menu.DatenpunkteMenuStrip.Items[0];
                Assert.That(legende.Checked, Is.True);
                Assert.That(datenwerte.Checked, Is.False);

                // Clicking the item writes the toggled state back to the bound view.
                legende.PerformClick();
                Assert.That(ansicht.LegendeEinblenden, Is.False);

                // A change made on the view is reflected in the menu item, which shows the binding
                // works in both directions.
                ansicht.DatenwerteAnzeigen = true;
                Assert.That(datenwerte.Checked, Is.True);
            }
        }

        [Test]
        public void StatistikSerie_OffersTheTypesItCanTakeBesideTheOthers()
        {
            // The Boolean result is ignored; kurve is the spline type.
            Diagrammtypen.BaukastenDiagrammTypen.TryFindBySeriesChartTyp(SeriesChartType.Spline, out var kurve);
            var serie = new Series("Umsatz") { ChartType = SeriesChartType.Column };
            var model = new StatistikSerieModel(serie, kurve);
            // The constructor applies the model's type to the Series, replacing the Column it was
            // created with.
            Assert.That(serie.ChartType, Is.EqualTo(SeriesChartType.Spline));

            var args = new CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewBeforeEditArgs("Diagrammtyp");
            model.BeforeEdit(args);
            // The cast throws if BeforeEdit set any edit mode other than a restricted-values one.
            var angeboten = ((CYLATRO.Common.Forms.ListView.Common.EditModes.RestrictedValuesEditMode)args.EditMode).Values;
            Assert.That(angeboten, Has.Member(Diagrammtypen.BaukastenDiagrammTypen.Standard));
            // For a spline series, Standard is offered, but neither bar nor pie types are.
            Assert.That(angeboten, Has.None.Matches<BausteinDiagrammTyp>(typ => typ.ChartDiagrammTyp == SeriesChartType.Bar || typ.ChartDiagrammTyp == SeriesChartType.Pie));

            var render = new CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewRenderArgs { ColumnName = "Diagrammtyp" };
            model.BeforeRender(render);
            Assert.That(render.IsEditable, Is.True);

            Diagrammtypen.BaukastenDiagrammTypen.TryFindBySeriesChartTyp(SeriesChartType.Pie, out var kuchen);
            model.Diagrammtyp = kuchen;
            // The same render args are reused, so BeforeRender must set IsEditable to false here
            // and not merely leave the earlier true.
            model.BeforeRender(render);
            Assert.That(render.IsEditable, Is.False);
        }
    }
}
