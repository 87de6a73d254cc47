/*
 * Hosts the log book screen. It composes a session list and an entries view that share one data
 * service, and forwards the session view's selection and time-range changes to the entries view.
 * Initialization runs the session view before the entries view, and closing saves both table
 * layouts for the current user. A command opens the advanced settings as a modal window.
 */
using System.Windows.Input;
using CYLATRO.Mvvm.Command;
using CYLATRO.Mvvm.Contexts.ViewModels;
using CYLATRO.Mvvm.ViewModels;
using CYLATRO.Wawi.ListView.Contracts.TableListView;
using CYLATRO.Wawi.Marketplace.Scx.UI.Contracts.ApplicationServices.Logbuch;
using CYLATRO.Wawi.Marketplace.Scx.UI.ViewModels.Logbuch.AdvancedSettings;
using CYLATRO.Wawi.Windows.Contracts.Dialoge;

namespace CYLATRO.Wawi.Marketplace.Scx.UI.ViewModels.Logbuch;

public class ScxLogbuchViewModel : ViewModelBase
{
    private readonly ITableListViewController<ScxLogbuchItemViewModel> _logController;

    private readonly ITableListViewController<ScxLogbuchSitzungItemViewModel> _sitzungController;

    private readonly IWindowService _windowService;

    private bool _advancedOptionEnabled;

    private DateTime? _advancedOptionAutoDisableDate;

    private DelegateCommand? _openAdvancedSettingsCommand;

    public ScxLogbuchSitzungenViewModel SitzungenVm { get; }

    public ScxLogbuchEintraegeViewModel EintraegeVm { get; }

    public bool AdvancedOptionEnabled
    {
        get => _advancedOptionEnabled;
        set => SetField(ref _advancedOptionEnabled, value);
    }

    public DateTime? AdvancedOptionAutoDisableDate
    {
        get => _advancedOptionAutoDisableDate;
        set => SetField(ref _advancedOptionAutoDisableDate, value);
    }

    public ICommand OpenAdvancedSettingsCommand => _openAdvancedSettingsCommand ??= new DelegateCommand(OpenAdvancedSettings);

    public ScxLogbuchViewModel(
        ITableListViewController<ScxLogbuchItemViewModel> logController,
        ITableListViewController<ScxLogbuchSitzungItemViewModel> sitzungController,
        IScxLogbuchDataService<ScxLogbuchItemViewModel, ScxLogbuchSitzungItemViewModel> dataService,
        IScxLogbuchExportService<ScxLogbuchItemViewModel> exportService,
        IWindowService windowService)
    {
        _logController = logController;
        _sitzungController = sitzungController;
        // The same controllers are kept here so OnCloseAsync saves the layouts of the lists the
        // child views fill.
        SitzungenVm = new ScxLogbuchSitzungenViewModel(sitzungController, dataService);
        EintraegeVm = new ScxLogbuchEintraegeViewModel(logController, dataService, exportService);

        // A null session or null range is passed on unchanged, so the entries view also receives
        // clears.
        SitzungenVm.SitzungSelected += (_, sitzung) => EintraegeVm.UpdateSitzung(sitzung);
        SitzungenVm.ZeitraumFilterChanged += (_, filter) => EintraegeVm.UpdateSitzungFilter(filter);
        _windowService = windowService;
    }

    private void OpenAdvancedSettings()
    {
        // Builds the window with a null argument and runs InitiateAsync on the new view model as
        // its init step before showing it modally.
        _windowService.Builder<ScxLogbuchAdvancedSettingsViewModel>(null)
            .InitFunc(async x => await x.InitiateAsync().ConfigureAwait(false))
            .ShowModal();
    }

    protected override async Task OnInitializeAsync(CancellationToken cancellationToken)
    {
        // Runs in sequence: the session view finishes initializing before the entries view starts.
        await SitzungenVm.InitializeAsync(cancellationToken).ConfigureAwait(false);
        await EintraegeVm.InitializeAsync(cancellationToken).ConfigureAwait(false);
        await base.OnInitializeAsync(cancellationToken).ConfigureAwait(false);
    }

    protected override async Task OnCloseAsync(CancellationToken cancellationToken)
    {
        // Both layouts are saved before the base close runs.
        await _sitzungController.SaveListViewLayoutForCurrentUserAsync().ConfigureAwait(false);
        await _logController.SaveListViewLayoutForCurrentUserAsync().ConfigureAwait(false);
        await base.OnCloseAsync(cancellationToken).ConfigureAwait(false);
    }
}
