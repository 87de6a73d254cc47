using System.Windows.Forms.DataVisualization.Charting;

namespace CYLATRO.Statistik.Oeffentlich.Baukaesten.ChartEinstellungen
{
    /// <summary>
    /// A chart type that the statistics offer: the chart's own type, shown under its name.
    /// </summary>
    public sealed class BausteinDiagrammTyp
    {
        public BausteinDiagrammTyp(SeriesChartType chartDiagrammTyp, string name, int anzahlUnterstuetzterSerienElemente)
        {
            ChartDiagrammTyp = chartDiagrammTyp;
            Name = name;
            AnzahlUnterstuetzterSerienElemente = anzahlUnterstuetzterSerienElemente;
        }

        public SeriesChartType ChartDiagrammTyp { get; }

        public string Name { get; }

        /// <summary>
        /// How many series of the type one chart area shows beside series of other types; 0: the type fills the chart
        /// area alone (a pie), so a single series can't take another type.
        /// </summary>
        public int AnzahlUnterstuetzterSerienElemente { get; }

        /// <summary>
        /// Bars run horizontally; a chart area shows them only beside other bars.
        /// </summary>
        public bool IstHorizontal => ChartDiagrammTyp == SeriesChartType.Bar || ChartDiagrammTyp == SeriesChartType.StackedBar;

        public override bool Equals(object obj)
        {
            return obj is BausteinDiagrammTyp other && other.ChartDiagrammTyp == ChartDiagrammTyp;
        }

        public override int GetHashCode()
        {
            return (int)ChartDiagrammTyp;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
