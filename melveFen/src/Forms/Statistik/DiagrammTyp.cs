using System.Collections.Generic;
using System.Windows.Forms.DataVisualization.Charting;

namespace melveFen.Forms.Statistik
{
    /// <summary>
    /// Eine Diagrammart der Auswahlliste der Statistik; zeigt sich mit ihrem deutschen Namen, nach dem die Statistik
    /// Trendlinie, Zylinder und Linienbreite freigibt.
    /// </summary>
    public class DiagrammTyp
    {
        private static readonly Dictionary<SeriesChartType, string> dNamen = new Dictionary<SeriesChartType, string>
        {
            { SeriesChartType.Column, "Stabdiagramm" },
            { SeriesChartType.StackedColumn, "Stapelstabdiagramm" },
            { SeriesChartType.FastLine, "Liniendiagramm" },
            { SeriesChartType.Bar, "Balkendiagramm" },
            { SeriesChartType.StackedBar, "Stapelbalkendiagramm" },
            { SeriesChartType.Spline, "Kurvendiagramm" },
            { SeriesChartType.Pie, "Kuchendiagramm" },
            { SeriesChartType.Kagi, "Kagidiagramm" }
        };

        public DiagrammTyp(SeriesChartType eTyp)
        {
            Value = eTyp;
        }

        public SeriesChartType Value { get; }

        public override string ToString()
        {
            string cName;
            return dNamen.TryGetValue(Value, out cName) ? cName : Value.ToString();
        }
    }
}
