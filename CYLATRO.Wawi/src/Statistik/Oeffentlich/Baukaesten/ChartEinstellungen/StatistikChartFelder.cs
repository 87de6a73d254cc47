namespace CYLATRO.Statistik.Oeffentlich.Baukaesten.ChartEinstellungen
{
    /// <summary>
    /// The names under which a template of the old statistics keeps its chart settings (tStatistikvorlageCharteinstellung.cName),
    /// as its chart reads them.
    /// </summary>
    public static class StatistikChartFelder
    {
        /// <summary>The chart type, the number of a <see cref="System.Windows.Forms.DataVisualization.Charting.SeriesChartType"/>.</summary>
        public const string Diagrammtyp = "Diagrammtyp";

        public const string Dreidimensional = "3DAktiv";

        public const string Rotation_H = "RotationHorizontal";

        public const string Rotation_V = "RotationVertikal";

        public const string Perspektive = "PERSPEKTIVE";

        public const string Tiefen_Koordinaten = "KOORDINATENTIEFE";

        public const string Tiefen_Graph = "GRAPHENTIEFE";

        public const string Trendlinie = "TRENDANZEIGEN";
    }
}
