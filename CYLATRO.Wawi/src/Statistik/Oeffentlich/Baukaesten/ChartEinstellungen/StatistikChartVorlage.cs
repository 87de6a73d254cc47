namespace CYLATRO.Statistik.Oeffentlich.Baukaesten.ChartEinstellungen
{
    /// <summary>
    /// The chart settings of a statistics template: how its series are shown, and in three dimensions.
    /// </summary>
    public sealed class StatistikChartVorlage
    {
        public BausteinDiagrammAnsicht BausteinDiagrammAnsicht { get; } = new BausteinDiagrammAnsicht();

        public BausteinDreidimensionaleEinstellungen DreidimensionaleEinstellungen { get; } = new BausteinDreidimensionaleEinstellungen();
    }
}
