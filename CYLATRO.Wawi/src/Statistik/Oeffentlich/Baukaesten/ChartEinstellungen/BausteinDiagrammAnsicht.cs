using CYLATRO.Domain.Base;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.ChartEinstellungen.Diagrammtypen;

namespace CYLATRO.Statistik.Oeffentlich.Baukaesten.ChartEinstellungen
{
    /// <summary>
    /// How a chart shows its series: their type, the trend line, the legend and the values at the data points.
    /// </summary>
    public sealed class BausteinDiagrammAnsicht : NotificationObject
    {
        private BausteinDiagrammTyp _globalerDiagrammTyp = Diagrammtypen.Diagrammtypen.BaukastenDiagrammTypen.Standard;
        private bool _trendlinieAnzeigen;
        private bool _legendeEinblenden = true;
        private bool _datenwerteAnzeigen;

        /// <summary>The type of every series that doesn't choose its own.</summary>
        public BausteinDiagrammTyp GlobalerDiagrammTyp { get => _globalerDiagrammTyp; set => Set(ref _globalerDiagrammTyp, value); }

        public bool TrendlinieAnzeigen { get => _trendlinieAnzeigen; set => Set(ref _trendlinieAnzeigen, value); }

        public bool LegendeEinblenden { get => _legendeEinblenden; set => Set(ref _legendeEinblenden, value); }

        public bool DatenwerteAnzeigen { get => _datenwerteAnzeigen; set => Set(ref _datenwerteAnzeigen, value); }
    }
}
