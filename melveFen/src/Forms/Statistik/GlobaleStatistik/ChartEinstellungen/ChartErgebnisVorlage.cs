using CYLATRO.Domain.Base;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.ChartEinstellungen;
using melveFen.Forms.Statistik.GlobaleStatistik.ChartEinstellungen.XBasedList;

namespace melveFen.Forms.Statistik.GlobaleStatistik.ChartEinstellungen;

/// <summary>
/// What the chart control shows of an evaluation: the result's rows and series, the chart's view and 3D settings, the
/// details and a hint.
/// </summary>
public class ChartErgebnisVorlage : NotificationObject
{
    private XBasedMatrixList _serienInhalte;
    private string _detaillierteInformationen = string.Empty;
    private string _hinweis = string.Empty;
    private bool _tabelleEinfaerben;

    public BausteinDiagrammAnsicht BausteinDiagrammAnsicht { get; } = new BausteinDiagrammAnsicht();

    public BausteinDreidimensionaleEinstellungen DreiDEinstellungen { get; } = new BausteinDreidimensionaleEinstellungen();

    public XBasedMatrixList SerienInhalte { get => _serienInhalte; set => Set(ref _serienInhalte, value); }

    public string DetaillierteInformationen { get => _detaillierteInformationen; set => Set(ref _detaillierteInformationen, value); }

    public string Hinweis { get => _hinweis; set => Set(ref _hinweis, value); }

    public bool TabelleEinfaerben { get => _tabelleEinfaerben; set => Set(ref _tabelleEinfaerben, value); }
}
