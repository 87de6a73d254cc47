using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;

namespace CYLATRO.Statistik.Oeffentlich.Baukaesten.ChartEinstellungen.Diagrammtypen
{
    /// <summary>
    /// The chart types of the statistics.
    /// </summary>
    public static class Diagrammtypen
    {
        /// <summary>
        /// The chart types that the statistics' templates choose from: the types the old statistics stored with a
        /// template, by the number of their chart type.
        /// </summary>
        public static class BaukastenDiagrammTypen
        {
            private const int Unbegrenzt = int.MaxValue;

            public static BausteinDiagrammTyp Standard { get; } = new BausteinDiagrammTyp(SeriesChartType.Column, "Stabdiagramm", Unbegrenzt);

            public static IReadOnlyList<BausteinDiagrammTyp> Alle { get; } = new List<BausteinDiagrammTyp>
            {
                Standard,
                new BausteinDiagrammTyp(SeriesChartType.StackedColumn, "Stapelstabdiagramm", Unbegrenzt),
                new BausteinDiagrammTyp(SeriesChartType.FastLine, "Liniendiagramm", Unbegrenzt),
                new BausteinDiagrammTyp(SeriesChartType.Bar, "Balkendiagramm", Unbegrenzt),
                new BausteinDiagrammTyp(SeriesChartType.StackedBar, "Stapelbalkendiagramm", Unbegrenzt),
                new BausteinDiagrammTyp(SeriesChartType.Spline, "Kurvendiagramm", Unbegrenzt),
                new BausteinDiagrammTyp(SeriesChartType.Pie, "Kuchendiagramm", 0),
                new BausteinDiagrammTyp(SeriesChartType.Kagi, "Kagidiagramm", 0)
            };

            /// <summary>The type stored under the number of its chart type.</summary>
            public static bool TryFindByInt(int wert, out BausteinDiagrammTyp typ)
            {
                return TryFindBySeriesChartTyp((SeriesChartType)wert, out typ);
            }

            public static bool TryFindBySeriesChartTyp(SeriesChartType chartTyp, out BausteinDiagrammTyp typ)
            {
                typ = Alle.FirstOrDefault(element => element.ChartDiagrammTyp == chartTyp);
                return typ != null;
            }

            /// <summary>
            /// The types that a series of the given type can take in the same chart area: none beside a type that fills
            /// the area alone, bars beside bars, and the vertical types beside each other.
            /// </summary>
            public static IEnumerable<BausteinDiagrammTyp> LadeKompatibleBausteine(BausteinDiagrammTyp typ)
            {
                if (typ == null || typ.AnzahlUnterstuetzterSerienElemente == 0)
                {
                    return Enumerable.Empty<BausteinDiagrammTyp>();
                }

                return Alle.Where(element => element.AnzahlUnterstuetzterSerienElemente != 0 && element.IstHorizontal == typ.IstHorizontal);
            }
        }
    }
}
