/*
 * Shows the log entries either for a single session id or for every session matched by a session
 * filter expression, and feeds the table controller's DataSource from the data service. Severity,
 * shop and message predicates are stored under named keys in a FilterManager, and each change
 * reloads the rows through RefreshLogData with the combined filter. The shop combobox options are
 * built from whatever rows are loaded, so they are rebuilt only after DataSource is assigned.
 * ClearFilter sets _resetFilter so that the setters it calls skip their own reloads, and it
 * reloads once at the end.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Input;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Mvvm.Command;
using CYLATRO.Mvvm.ViewModels;
using CYLATRO.Wawi.ListView.Contracts.TableListView;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Persistence.Entities.Logbuch;
using CYLATRO.Wawi.Marketplace.Scx.UI.Contracts.ApplicationServices.Logbuch;
using CYLATRO.Wawi.Marktplatz.UI.Interfaces;
using CYLATRO.Wawi.Marktplatz.UI.ViewModels;
using CYLATRO.Wawi.Marketplace.Scx.UI.ViewModels.Logbuch.Filter;

namespace CYLATRO.Wawi.Marketplace.Scx.UI.ViewModels.Logbuch;

public class ScxLogbuchEintraegeViewModel : ViewModelBase
{
    private readonly ITableListViewController<ScxLogbuchItemViewModel> _logController;
    /// <summary>
    /// Keys "Severity", "Shop" and "Message" are set here by the property setters and reset by
    /// ClearFilter; GetCombineFilter's result is passed to the data service on every filtered
    /// reload.
    /// </summary>
    private readonly FilterManager<ScxLogbuchEntity> _logFilterManager = new();
    private readonly IScxLogbuchDataService<ScxLogbuchItemViewModel, ScxLogbuchSitzungItemViewModel> _dataService;
    private readonly IScxLogbuchExportService<ScxLogbuchItemViewModel> _exportService;

    private Expression<Func<ScxLogbuchEntity, bool>> _selectedSeverityFilter;
    private Expression<Func<ScxLogbuchEntity, bool>> _selectedShopFilter;
    private IComboboxViewModel _severityFilterModel;
    private IComboboxViewModel _shopFilterModel;
    private ScxLogbuchItemViewModel _selectedLog;
    private string _messageSearchText;

    private static readonly ListViewLayoutKey LogeintraegeLayoutKey = new("Scx_Logbuch_Eintraege", "SCX Logbuch Einträge");
    /// <summary>
    /// While true, RefreshLogData returns at once, so ClearFilter's property resets do not each
    /// trigger their own query.
    /// </summary>
    private bool _resetFilter;
    /// <summary>
    /// Only one of these two is set at a time: each Update method nulls the other, and with both
    /// null RefreshLogData empties the list.
    /// </summary>
    private int? _currentSitzungId;
    private Expression<Func<ScxLogbuchSitzungEntity, bool>> _currentSitzungFilter;

    private DelegateCommand _searchLogCommand;
    private DelegateCommand _clearFilterCommand;
    private DelegateCommand _exportCommand;
    private DelegateCommand _copyMessageCommand;
    private DelegateCommand _focusEntryResetFiltersCommand;

    public ScxLogbuchEintraegeViewModel(
        ITableListViewController<ScxLogbuchItemViewModel> logController,
        IScxLogbuchDataService<ScxLogbuchItemViewModel, ScxLogbuchSitzungItemViewModel> dataService,
        IScxLogbuchExportService<ScxLogbuchItemViewModel> exportService)
    {
        _logController = logController;
        _dataService = dataService;
        _exportService = exportService;
        SeverityFilterModel = new ScxLogbuchSeverityFilterModel();
        // Starts with no shop options; RebuildShopFilter fills them from the loaded rows.
        ShopFilterModel = new ScxLogbuchShopFilterModel(new List<(int ShopId, string ShopName)>());
        // Keeps SelectedLog in step with the table, which drives whether the copy and focus
        // commands are enabled.
        _logController.ItemSelectionChanged += HandleSelectedLogChanged;
    }

    public string SearchIdentifier => "ScxLogbuchSearchIdentifierDate";

    public ITableListViewModel<ScxLogbuchItemViewModel> Logbuch => _logController.ViewModel;

    public ScxLogbuchItemViewModel SelectedLog
    {
        get => _selectedLog;
        set
        {
            // Both commands depend on the selection, so their CanExecute is re-queried; the
            // null-conditional skips commands no binding has created yet.
            if (SetField(ref _selectedLog, value))
            {
                _copyMessageCommand?.RaiseCanExecuteChanged();
                _focusEntryResetFiltersCommand?.RaiseCanExecuteChanged();
            }
        }
    }

    public IComboboxViewModel SeverityFilterModel
    {
        get => _severityFilterModel;
        set => SetField(ref _severityFilterModel, value);
    }

    public IComboboxViewModel ShopFilterModel
    {
        get => _shopFilterModel;
        set => SetField(ref _shopFilterModel, value);
    }

    public Expression<Func<ScxLogbuchEntity, bool>> SelectedSeverityFilter
    {
        get => _selectedSeverityFilter;
        set
        {
            if (SetField(ref _selectedSeverityFilter, value))
            {
                // ClearFilter passes null under the same key to remove this predicate.
                _logFilterManager.SetFilter("Severity", value);
                _focusEntryResetFiltersCommand?.RaiseCanExecuteChanged();
                RefreshLogData();
            }
        }
    }

    public Expression<Func<ScxLogbuchEntity, bool>> SelectedShopFilter
    {
        get => _selectedShopFilter;
        set
        {
            if (SetField(ref _selectedShopFilter, value))
            {
                _logFilterManager.SetFilter("Shop", value);
                _focusEntryResetFiltersCommand?.RaiseCanExecuteChanged();
                RefreshLogData();
            }
        }
    }

    public string MessageSearchText
    {
        get => _messageSearchText;
        set
        {
            if (SetField(ref _messageSearchText, value))
            {
                // The message predicate is rebuilt before the reload so that the new text is part
                // of the combined filter.
                ApplyMessageFilter();
                RefreshLogData();
                _focusEntryResetFiltersCommand?.RaiseCanExecuteChanged();
            }
        }
    }

    public ICommand SearchLogCommand => _searchLogCommand ?? (_searchLogCommand = new DelegateCommand(
        RefreshLogData,
        () => true));

    public ICommand ClearFilterCommand => _clearFilterCommand ?? (_clearFilterCommand = new DelegateCommand(
        ClearFilter,
        () => true));

    public ICommand ExportCommand => _exportCommand ?? (_exportCommand = new DelegateCommand(
        Export,
        CanExport));

    public ICommand CopyMessageCommand => _copyMessageCommand ?? (_copyMessageCommand = new DelegateCommand(
        CopyMessageToClipboard,
        CanCopyMessage));

    public ICommand FocusEntryResetFiltersCommand => _focusEntryResetFiltersCommand ?? (_focusEntryResetFiltersCommand = new DelegateCommand(
        FocusEntryAndResetFilters,
        CanFocusEntryAndResetFilters));

    /// <summary>
    /// Picking one session drops any session filter. The first load is unfiltered, so
    /// RebuildShopFilter offers every shop of the session; ApplyMessageFilter and RefreshLogData
    /// then reload with the active filters. A null session empties both the list and the shop
    /// options.
    /// </summary>
    public void UpdateSitzung(ScxLogbuchSitzungItemViewModel sitzung)
    {
        _currentSitzungId = sitzung?.Id;
        _currentSitzungFilter = null;

        if (sitzung == null)
        {
            ClearLogs();
            RebuildShopFilter();
            return;
        }

        _logController.DataSource = _dataService.GetLogbuch(sitzung.Id);
        SelectedLog = null;
        RebuildShopFilter();
        ApplyMessageFilter();
        RefreshLogData();
        _exportCommand?.RaiseCanExecuteChanged();
        _focusEntryResetFiltersCommand?.RaiseCanExecuteChanged();
    }

    /// <summary>
    /// The message predicate stays in the manager from its setter, so the single RefreshLogData
    /// call applies all active filters to the rows matched by the session filter.
    /// </summary>
    public void UpdateSitzungFilter(Expression<Func<ScxLogbuchSitzungEntity, bool>> sitzungFilter)
    {
        _currentSitzungFilter = sitzungFilter;
        _currentSitzungId = null;

        if (sitzungFilter == null)
        {
            ClearLogs();
            RebuildShopFilter();
            return;
        }

        _logController.DataSource = _dataService.GetLogbuchBySitzungFilter(sitzungFilter);
        SelectedLog = null;
        RebuildShopFilter();
        RefreshLogData();
        _exportCommand?.RaiseCanExecuteChanged();
        _focusEntryResetFiltersCommand?.RaiseCanExecuteChanged();
    }

    public void ClearLogs()
    {
        _logController.DataSource = new ObservableCollection<ScxLogbuchItemViewModel>();
        SelectedLog = null;
        _exportCommand?.RaiseCanExecuteChanged();
    }

    private void HandleSelectedLogChanged(object sender, SelectionChangedEventArgs<ScxLogbuchItemViewModel> e)
    {
        // Only the first selected item is tracked; an empty selection sets SelectedLog to null.
        SelectedLog = e.SelectedItems.FirstOrDefault();
    }

    /// <summary>
    /// A session filter takes precedence over a session id; with neither, the list is emptied.
    /// </summary>
    private void RefreshLogData()
    {
        if (_resetFilter)
            return;

        if (_currentSitzungFilter != null)
        {
            _logController.DataSource = _dataService.GetLogbuchBySitzungFilter(_currentSitzungFilter, _logFilterManager.GetCombineFilter());
            _exportCommand?.RaiseCanExecuteChanged();
            return;
        }

        if (!_currentSitzungId.HasValue)
        {
            ClearLogs();
            return;
        }

        _logController.DataSource = _dataService.GetLogbuch(_currentSitzungId.Value, _logFilterManager.GetCombineFilter());
        _exportCommand?.RaiseCanExecuteChanged();
    }

    /// <summary>
    /// The setters store null in the manager but do not reload because _resetFilter is set, and the
    /// empty MessageSearchText makes ApplyMessageFilter drop the message key. Exactly one reload
    /// follows once the flag is cleared.
    /// </summary>
    private void ClearFilter()
    {
        _resetFilter = true;
        // A new severity model instance resets the combobox's displayed selection.
        SeverityFilterModel = new ScxLogbuchSeverityFilterModel();
        SelectedSeverityFilter = null;
        SelectedShopFilter = null;
        MessageSearchText = string.Empty;
        // These explicit resets cover setters that saw no change and so left the manager
        // untouched.
        _logFilterManager.SetFilter("Message", null);
        _logFilterManager.SetFilter("Shop", null);
        _logFilterManager.SetFilter("Severity", null);
        _resetFilter = false;
        RefreshLogData();

        // Rebuilt after the unfiltered reload, so the shop options again list every shop in the
        // rows.
        if (_currentSitzungId.HasValue || _currentSitzungFilter != null)
            RebuildShopFilter();

        _focusEntryResetFiltersCommand?.RaiseCanExecuteChanged();
    }

    private void ApplyMessageFilter()
    {
        if (string.IsNullOrWhiteSpace(MessageSearchText))
        {
            _logFilterManager.SetFilter("Message", null);
            return;
        }

        // Both sides are lowercased for a case-insensitive match: "timeout" matches "Request
        // TIMEOUT after 30s". The search text is captured, so a new expression is built on each
        // change.
        var search = MessageSearchText.ToLower();
        // The null check keeps ToLower from being called on entries with no message.
        Expression<Func<ScxLogbuchEntity, bool>> messageFilter = e => e.Message != null && e.Message.ToLower().Contains(search);
        _logFilterManager.SetFilter("Message", messageFilter);
    }

    private void RebuildShopFilter()
    {
        // Rows are grouped on the ShopId and ShopName pair: rows (1,"A"), (1,"A") and (2,"B") give
        // two options, and one id with two names would give two.
        var shops = _logController.DataSource?.OfType<ScxLogbuchItemViewModel>().ToList() ?? new List<ScxLogbuchItemViewModel>();

        var shopOptions = shops
            .GroupBy(l => new { l.ShopId, l.ShopName })
            .Select(g => (g.Key.ShopId, g.Key.ShopName))
            .ToList();

        ShopFilterModel = new ScxLogbuchShopFilterModel(shopOptions);
    }

    private bool CanExport()
    {
        // Export needs an active session id or session filter and at least one loaded row.
        return (_currentSitzungId != null || _currentSitzungFilter != null) && _logController.DataSource?.Any() == true;
    }

    private void Export()
    {
        // The rows are spread into a new collection, so the export works on the rows as they are
        // when the command runs.
        _exportService.Export([.. _logController.DataSource]);
    }

    private bool CanCopyMessage()
    {
        // CombinedMessage always contains its separator; this whitespace check is what rejects
        // entries whose Message and ExtendedMessage are both blank.
        return SelectedLog != null && !string.IsNullOrWhiteSpace(SelectedLog.CombinedMessage);
    }

    private void CopyMessageToClipboard()
    {
        var message = SelectedLog?.CombinedMessage;
        if (string.IsNullOrEmpty(message))
            return;

        Clipboard.SetText(message);
    }

    /// <summary>
    /// Enabled only with a selected entry and at least one active filter, the case where clearing
    /// filters changes the list.
    /// </summary>
    private bool CanFocusEntryAndResetFilters()
    {
        if (SelectedLog == null)
            return false;

        var hasMessageFilter = !string.IsNullOrWhiteSpace(MessageSearchText);
        var hasSeverityFilter = _selectedSeverityFilter != null;
        var hasShopFilter = _selectedShopFilter != null;

        return hasMessageFilter || hasSeverityFilter || hasShopFilter;
    }

    private void FocusEntryAndResetFilters()
    {
        if (SelectedLog == null)
            return;

        // The id is read first because ClearFilter reloads the rows, which can change SelectedLog
        // through the selection handler.
        var selectedLogId = SelectedLog.Id;
        ClearFilter();

        // Reselects the entry by id in the now unfiltered list.
        Logbuch.Select(item => item.Id == selectedLogId);
    }

    protected override void OnInitialized()
    {
        // The layout load is started and not awaited, so initialization continues before it
        // finishes.
        _logController.LoadListViewLayoutForCurrentUserAsync(LogeintraegeLayoutKey).ConfigureAwait(false);
        base.OnInitialized();
    }
}
