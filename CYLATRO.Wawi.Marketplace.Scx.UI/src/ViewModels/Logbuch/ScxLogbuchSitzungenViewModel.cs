/*
 * Drives the log book's session list. It loads ScxLogbuchSitzungEntity rows through the data
 * service into a table controller, filtered by a FilterManager that holds the named predicates
 * "Zeitraum", "Status" and "DatePicker". Changing the time-range filter reloads the list at once,
 * disables the date pickers and raises ZeitraumFilterChanged. The status choice and the From/To
 * dates are only stored and take effect on the next ApplyFilters, which either refresh command
 * runs. Row selection in the controller becomes SelectedSitzung and the SitzungSelected event, and
 * ScxLogbuchSitzungItemViewModel wraps one entity as a table row.
 */
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using System.Windows.Input;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Sync;
using CYLATRO.Mvvm.Command;
using CYLATRO.Mvvm.Contexts.ViewModels;
using CYLATRO.Mvvm.ViewModels;
using CYLATRO.Wawi.ListView.Contracts.TableListView;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Persistence.Entities.Logbuch;
using CYLATRO.Wawi.Marketplace.Scx.UI.Contracts.ApplicationServices.Logbuch;
using CYLATRO.Wawi.Marketplace.Scx.UI.ViewModels.Logbuch.Filter;
using CYLATRO.Wawi.Marktplatz.UI.Interfaces;
using CYLATRO.Wawi.Marktplatz.UI.ViewModels;
using CYLATRO.Wawi.Style.Controls.Iconic;

namespace CYLATRO.Wawi.Marketplace.Scx.UI.ViewModels.Logbuch;

public class ScxLogbuchSitzungenViewModel : ViewModelBase
{
    private readonly ITableListViewController<ScxLogbuchSitzungItemViewModel> _sitzungController;

    private readonly IScxLogbuchDataService<ScxLogbuchItemViewModel, ScxLogbuchSitzungItemViewModel> _dataService;

    /// <summary>
    /// Every reload passes the expression from this manager's GetCombineFilter to the data service.
    /// </summary>
    private readonly FilterManager<ScxLogbuchSitzungEntity> _sitzungFilterManager = new();

    private Expression<Func<ScxLogbuchSitzungEntity, bool>>? _selectedStatusFilter;

    private Expression<Func<ScxLogbuchSitzungEntity, bool>>? _selectedZeitraumFilter;

    private IComboboxViewModel _logsitzungStatusFilterModel = new ScxLogbuchSitzungStatusFilterModel();

    private IComboboxViewModel _selectedZeitraumFilterModel = new ScxLogbuchZeitraumFilterModel();

    private DateTime? _fromValue;

    private DateTime? _toValue;

    private ScxLogbuchSitzungItemViewModel? _selectedSitzung;

    /// <summary>
    /// Starts true because no time range is selected at first, and afterwards follows whether
    /// SelectedLogbuchZeitraumFilter is null.
    /// </summary>
    private bool _isDatePickerEnabled = true;

    private DelegateCommand? _refreshFilterCommand;
    
    private DelegateCommand? _refreshLogsitzungCommand;

    /// <summary>
    /// The controller loads the current user's column layout under this key at initialization.
    /// </summary>
    private static readonly ListViewLayoutKey SitzungenLayoutKey = new("Scx_Logbuch_Sitzungen", "SCX Logbuch Sitzungen");

    public event EventHandler<ScxLogbuchSitzungItemViewModel?>? SitzungSelected;

    public event EventHandler<Expression<Func<ScxLogbuchSitzungEntity, bool>>?>? ZeitraumFilterChanged;

    public ITableListViewModel<ScxLogbuchSitzungItemViewModel> Sitzungen => _sitzungController.ViewModel;

    /// <summary>
    /// Set from the controller's selection. The event fires only when SetField reports a change, so
    /// selecting the same session again raises nothing.
    /// </summary>
    public ScxLogbuchSitzungItemViewModel? SelectedSitzung
    {
        get => _selectedSitzung;
        set
        {
            if (SetField(ref _selectedSitzung, value))
            {
                SitzungSelected?.Invoke(this, value);
            }
        }
    }

    /// <summary>
    /// Lower date bound from the picker. It is only stored here and is read by ApplyFilters when no
    /// time range is selected.
    /// </summary>
    public DateTime? FromValue
    {
        get => _fromValue;
        set => SetField(ref _fromValue, value);
    }

    public DateTime? ToValue
    {
        get => _toValue;
        set => SetField(ref _toValue, value);
    }

    public IComboboxViewModel LogsitzungStatusFilterModel
    {
        get => _logsitzungStatusFilterModel;
        set => SetField(ref _logsitzungStatusFilterModel, value);
    }

    public IComboboxViewModel SelectedZeitraumFilterModel
    {
        get => _selectedZeitraumFilterModel;
        set => SetField(ref _selectedZeitraumFilterModel, value);
    }

    public bool IsDatePickerEnabled
    {
        get => _isDatePickerEnabled;
        private set => SetField(ref _isDatePickerEnabled, value);
    }

    /// <summary>
    /// Order matters: the predicate is stored before ApplyFilters reads the manager, and listeners
    /// are told only after the list has been reloaded. Any non-null range disables the date
    /// pickers, and clearing it enables them again.
    /// </summary>
    public Expression<Func<ScxLogbuchSitzungEntity, bool>>? SelectedLogbuchZeitraumFilter
    {
        get => _selectedZeitraumFilter;
        set
        {
            if (SetField(ref _selectedZeitraumFilter, value))
            {
                _sitzungFilterManager.SetFilter("Zeitraum", value);
                IsDatePickerEnabled = value is null;
                ApplyFilters();
                ZeitraumFilterChanged?.Invoke(this, value);
            }
        }
    }

    /// <summary>
    /// Only stores the predicate under "Status"; the list keeps its rows until ApplyFilters runs,
    /// for instance through RefreshFilterCommand.
    /// </summary>
    public Expression<Func<ScxLogbuchSitzungEntity, bool>>? SelectedLogbuchsitzungStatusFilter
    {
        get => _selectedStatusFilter;
        set
        {
            if (SetField(ref _selectedStatusFilter, value))
            {
                _sitzungFilterManager.SetFilter("Status", value);
            }
        }
    }

    /// <summary>
    /// Both commands run the same reload and can always execute.
    /// </summary>
    public ICommand RefreshFilterCommand => _refreshFilterCommand ??= new DelegateCommand(
        ApplyFilters,
        () => true
    );
    
    public ICommand RefreshLogSitzungCommand => _refreshLogsitzungCommand ??= new DelegateCommand(
        ApplyFilters,
        () => true
    );

    /// <summary>
    /// Gives the controller an empty observable collection before anything is loaded and registers
    /// it with the base. The cast relies on DataSource returning the collection just assigned.
    /// </summary>
    public ScxLogbuchSitzungenViewModel(
        ITableListViewController<ScxLogbuchSitzungItemViewModel> sitzungController,
        IScxLogbuchDataService<ScxLogbuchItemViewModel, ScxLogbuchSitzungItemViewModel> dataService)
    {
        _sitzungController = sitzungController;
        _sitzungController.DataSource = new ObservableCollection<ScxLogbuchSitzungItemViewModel>();
        _dataService = dataService;
        RegisterCollection((ObservableCollection<ScxLogbuchSitzungItemViewModel>)_sitzungController.DataSource);
        _sitzungController.ItemSelectionChanged += HandleSelectedSitzungChanged;
    }

    /// <summary>
    /// With several rows selected, the first one becomes the current session; an empty selection
    /// sets it to null.
    /// </summary>
    private void HandleSelectedSitzungChanged(object? sender, SelectionChangedEventArgs<ScxLogbuchSitzungItemViewModel> e)
    {
        if (e.SelectedItems.Any())
        {
            SelectedSitzung = e.SelectedItems.First();
        }
        else
        {
            SelectedSitzung = null;
        }
    }

    /// <summary>
    /// Rebuilds the date-related predicates and reloads. A selected time range wins over the
    /// pickers, whose predicate is then cleared, so the two never apply together. Without a range,
    /// From/To become the "DatePicker" predicate, or that predicate is cleared when both are null.
    /// The resulting rows replace the controller's DataSource.
    /// </summary>
    private void ApplyFilters()
    {
        if (SelectedLogbuchZeitraumFilter is not null)
        {
            _sitzungFilterManager.SetFilter("Zeitraum", SelectedLogbuchZeitraumFilter);
            _sitzungFilterManager.SetFilter("DatePicker", null);
        }
        else
        {
            if (FromValue is not null || ToValue is not null)
            {
                // Only one bound may be set: an unset bound does not limit the sessions. Sessions
                // without an end time never match an upper bound.
                var fromValue = FromValue;
                // The bounds are copied into locals so the stored expression keeps this call's
                // values, and later picker edits change nothing until the next ApplyFilters.
                var toValue = ToValue;
                _sitzungFilterManager.SetFilter("DatePicker", s => (fromValue == null || s.StartTime >= fromValue) && (toValue == null || s.EndTime <= toValue));
            }
            else
            {
                _sitzungFilterManager.SetFilter("DatePicker", null);
            }
        }

        var combinedFilter = _sitzungFilterManager.GetCombineFilter();
        var filtered = _dataService.GetScxLogbuchSitzungen(combinedFilter);
        _sitzungController.DataSource = filtered;
    }

    /// <summary>
    /// Starts loading the saved column layout without waiting for it, then loads sessions with
    /// whatever filters the manager holds at this point.
    /// </summary>
    protected override void OnInitialized()
    {
        _sitzungController.LoadListViewLayoutForCurrentUserAsync(SitzungenLayoutKey).ConfigureAwait(false);
        _sitzungController.DataSource = _dataService.GetScxLogbuchSitzungen(_sitzungFilterManager.GetCombineFilter());

        base.OnInitialized();
    }
}

/// <summary>
/// A read-only row wrapper around one session entity. The attributes set each column's default
/// visibility, sort index and width, and its localized header.
/// </summary>
public class ScxLogbuchSitzungItemViewModel : ViewModelBase
{
    private ScxLogbuchSitzungEntity _entity;

    public ScxLogbuchSitzungItemViewModel(ScxLogbuchSitzungEntity entity)
    {
        _entity = entity;
    }

    [TableListViewColumn(visibleByDefault: false, isStickyColumn: true, sortIndexDefault: 2, widthDefault: 100)]
    [Display(
        Name = nameof(ScxResources.Id),
        ResourceType = typeof(ScxResources)
    )]
    public int Id => _entity.Id;

    [TableListViewColumn(visibleByDefault: false, isStickyColumn: true, sortIndexDefault: 3, widthDefault: 100)]
    [Display(
        Name = nameof(ScxResources.LogbuchSitzung_ListView_Rechnername),
        ResourceType = typeof(ScxResources)
    )]
    public string? Rechnername => _entity.Rechnername;

    [TableListViewColumn(visibleByDefault: true, isStickyColumn: true, sortIndexDefault: 4, widthDefault: 170)]
    [DisplayFormat(
        DataFormatString = "G",
        ApplyFormatInEditMode = true
    )]
    [Display(
        Name = nameof(ScxResources.LogbuchSitzung_ListView_StartZeit),
        ResourceType = typeof(ScxResources)
    )]
    public DateTime StartZeit => _entity.StartTime;

    [TableListViewColumn(visibleByDefault: false, isStickyColumn: true, sortIndexDefault: 5, widthDefault: 170)]
    [DisplayFormat(
        DataFormatString = "G",
        ApplyFormatInEditMode = true
    )]
    [Display(
        Name = nameof(ScxResources.LogbuchSitzung_ListView_EndZeit),
        ResourceType = typeof(ScxResources)
    )]
    public DateTime? EndZeit => _entity.EndTime;

    /// <summary>
    /// Maps the stored code: null becomes Unknown, a code with a matching enum member is cast, and
    /// any other code shows as Failure.
    /// </summary>
    [TableListViewColumn(visibleByDefault: false, isStickyColumn: true, sortIndexDefault: 1, widthDefault: 100)]
    [Display(
        Name = nameof(ScxResources.LogbuchSitzung_ListView_Status),
        ResourceType = typeof(ScxResources)
    )]
    public LogsitzungStatus Status => !_entity.Status.HasValue
        ? LogsitzungStatus.Unknown
        : Enum.IsDefined(typeof(LogsitzungStatus), (LogsitzungStatus)_entity.Status.Value)
            ? (LogsitzungStatus)_entity.Status.Value
            : LogsitzungStatus.Failure;

    [TableListViewColumn(visibleByDefault: true, isStickyColumn: true, sortIndexDefault: 0, widthDefault: 50)]
    [Display(
        Name = nameof(ScxResources.LogbuchSitzung_ListView_StatusIcon),
        ResourceType = typeof(ScxResources)
    )]
    public FontIcons StatusIconKey =>
        Status switch
        {
            LogsitzungStatus.Successfull => FontIcons.Ok,
            LogsitzungStatus.SuccessfulWithWarning => FontIcons.Ok,
            LogsitzungStatus.Failure => FontIcons.Exclamation,
            LogsitzungStatus.Unknown => FontIcons.Time,
            LogsitzungStatus.WaitingForDataTransfer => FontIcons.ReloadZero,
            LogsitzungStatus.ServerSideError => FontIcons.Error,
            _ => FontIcons.Question
        };

    /// <summary>
    /// Color string for the icon, either a color name or a hex value. Unlisted members fall back to
    /// gray.
    /// </summary>
    public string StatusIconColor =>
        Status switch
        {
            LogsitzungStatus.Successfull => "Green",
            LogsitzungStatus.SuccessfulWithWarning => "Green",
            LogsitzungStatus.Failure => "Red",
            LogsitzungStatus.Unknown => "Blue",
            LogsitzungStatus.WaitingForDataTransfer => "#FFCCCC00",
            LogsitzungStatus.ServerSideError => "#FFE6C200",
            _ => "Gray"
        };
}
