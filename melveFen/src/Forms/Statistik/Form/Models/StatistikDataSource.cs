using CYLATRO.Domain.Base;
using melveFen.Forms.Statistik.Form.Verwaltung.Models;
using melveFen.Forms.Statistik.Form.VorlagenPicker;
using melveFen.Forms.Statistik.GlobaleStatistik.ChartEinstellungen;

namespace melveFen.Forms.Statistik.Form.Models;

/// <summary>
/// The data of the statistics window: the template tree, the settings of the chosen template, the result for the chart
/// and the state of an evaluation.
/// </summary>
public class StatistikDataSource : NotificationObject
{
    private bool _isExecuting;
    private bool _kannAuswertungStarten;
    private string _statusText = string.Empty;

    public VorlagenPickerDataSource VorlagenDs { get; } = new VorlagenPickerDataSource();

    public FilterControlerDatasource FilterSource { get; } = new FilterControlerDatasource();

    public ChartErgebnisVorlage ErgebnisVorlage { get; } = new ChartErgebnisVorlage();

    public bool IsExecuting { get => _isExecuting; set => Set(ref _isExecuting, value); }

    public bool KannAuswertungStarten { get => _kannAuswertungStarten; set => Set(ref _kannAuswertungStarten, value); }

    public string StatusText { get => _statusText; set => Set(ref _statusText, value); }

    /// <summary>
    /// The window hides its missing-rights notice while this is true: the statistics' right was checked before the
    /// window opened, and no module asks for another.
    /// </summary>
    public bool Fehlenrechte => true;
}
