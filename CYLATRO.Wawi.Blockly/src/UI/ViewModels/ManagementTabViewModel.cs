/*
 * View model for one docking tab that shows a single Blockly script. SetModel has to run before
 * initialization: it links the script's properties to this tab's properties through a
 * property-changed mapper. OnInitializeAsync then copies the script's current values into the tab.
 * The import command replaces the tab's script data with the result of an import dialog. The
 * export command passes the data and header to an export dialog, and closing the tab goes through
 * SaveAndCloseAsync.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

using DevExpress.Xpf.Docking;

using CYLATRO.Blockly;
using CYLATRO.Mvvm.Command;
using CYLATRO.Mvvm.Patterns;
using CYLATRO.Mvvm.ViewModels;
using CYLATRO.Wawi.Blockly.Core.Contracts.Models;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Windows.Contracts.Dialoge;

namespace CYLATRO.Wawi.Blockly.UI.ViewModels;

internal class ManagementTabViewModel : ViewModelBase, IMVVMDockingProperties
{
    private readonly IWindowService _windowService;
    private ICommand? _importCommand;
    private ICommand? _exportCommand;
    private ICommand? _closeTabCommand;
    private string? _blocklyScriptData;
    private string? _header;
    /// <summary>
    /// Created once in SetModel and kept for the tab's lifetime, so the model and tab stay
    /// synchronized according to the bindings declared there.
    /// </summary>
    private PropertyChangedMapper<IBlocklyScript, ManagementTabViewModel>? _modelMapper;
    private ICommand? _testScriptCommand;
    private IBlockRepository? _blockRepository;
    private bool _hasVerboseActive;
    private bool _hasDebugModeActive;
    private bool _isActive;

    public ManagementTabViewModel(IWindowService windowService, IBlockRepository blockRepository)
    {
        _windowService = windowService;

        BlockRepository = blockRepository;
    }

    public IBlocklyScript? Model { get; private set; }
    public IBlockRepository? BlockRepository { get => _blockRepository; private set => SetField(ref _blockRepository, value); }

    public string? Header { get => _header; private set => SetField(ref _header, value); }

    public string? BlocklyScriptData
    {
        get => _blocklyScriptData;
        set => SetField(ref _blocklyScriptData, value);
    }

    /// <summary>
    /// Each command is built on first access and cached, so every binding gets the same instance.
    /// </summary>
    public ICommand TestScriptCommand => _testScriptCommand ??= new DelegateCommand(OnTestScriptCommandExecute, OnTestScriptCommandCanExecute);
    public ICommand? ImportCommand => _importCommand ??= new AsyncCommand(OnImportCommandExecuteAsync);
    public ICommand? ExportCommand => _exportCommand ??= new AsyncCommand(OnExportCommandExecuteAsync, OnExportCommandCanExecute);
    public ICommand? CloseTabCommand => _closeTabCommand ??= new AsyncCommand(OnCloseTabCommandExecuteAsync);

    public bool HasVerboseActive { get => _hasVerboseActive; set => SetField(ref _hasVerboseActive, value); }
    public bool HasDebugModeActive { get => _hasDebugModeActive; set => SetField(ref _hasDebugModeActive, value); }
    public bool IsActive { get => _isActive; set => SetField(ref _isActive, value); }
    /// <summary>
    /// The docking target is fixed to "DocumentGroup", and assigning it throws
    /// NotSupportedException.
    /// </summary>
    string IMVVMDockingProperties.TargetName { get => "DocumentGroup"; set => throw new NotSupportedException(); }

    /// <summary>
    /// Only the first call takes effect. Once Model is set, later calls return early, even with
    /// another script or null. A null argument before that throws ArgumentNullException.
    /// </summary>
    public void SetModel(IBlocklyScript? blocklyScript)
    {
        if (Model is not null)
            return;

        Model = blocklyScript ?? throw new ArgumentNullException(nameof(blocklyScript));

        _modelMapper = this.CreatePropertyChangedMapper<IBlocklyScript, ManagementTabViewModel>(Model);
        // Name and Header are two-way, so a header change writes back to the script's Name. Data,
        // Debug and Verbose flow only from script to tab, so an imported BlocklyScriptData is not
        // pushed to the model by this mapper.
        _modelMapper.Bind(x => x.Name, x => x.Header,
                          CYLATRO.Shared.Patterns.PropertyBindMode.TwoWay);
        _modelMapper.Bind(x => x.Data, x => x.BlocklyScriptData,
                          CYLATRO.Shared.Patterns.PropertyBindMode.OneWayToTarget);
        _modelMapper.Bind(x => x.Debug, x => x.HasDebugModeActive,
                          CYLATRO.Shared.Patterns.PropertyBindMode.OneWayToTarget);
        _modelMapper.Bind(x => x.Verbose, x => x.HasVerboseActive,
                          CYLATRO.Shared.Patterns.PropertyBindMode.OneWayToTarget);
    }

    protected override Task OnInitializeAsync(CancellationToken cancellationToken)
    {
        // Relies on SetModel having created the mapper. It copies the model's current values into
        // the bound tab properties.
        _modelMapper!.MapToTarget();

        return base.OnInitializeAsync(cancellationToken);
    }

    private async Task OnImportCommandExecuteAsync(CancellationToken cancellationToken)
    {
        WindowResult<ImportViewModel> result = await _windowService.Builder<ImportViewModel>()
                                                                   .ShowAsync(ShowMode.MainWindowCenter, cancellationToken).ConfigureAwait(true);

        // A cancelled or unsuccessful dialog leaves the script data unchanged.
        if (result.Success)
            BlocklyScriptData = result.Result.FileData;
    }

    /// <summary>
    /// Null or "" disables export, so it is enabled only when there is at least one character of
    /// script data.
    /// </summary>
    private bool OnExportCommandCanExecute() => string.IsNullOrEmpty(BlocklyScriptData) is false && BlocklyScriptData.Length > 0;

    private async Task OnExportCommandExecuteAsync(CancellationToken cancellationToken)
    {
        IWindowBuilder<ExportViewModel> builder = _windowService.Builder<ExportViewModel>();
        // The dialog view model receives the current data and header before it is shown. The data
        // is non-empty because of the can-execute guard.
        builder.InitFunc(x =>
        {
            x.Init(BlocklyScriptData!, Header!);
        });

        await builder.ShowAsync(ShowMode.MainWindowCenter, cancellationToken).ConfigureAwait(true);
    }

    /// <summary>
    /// Closing passes the same cancellation token on to SaveAndCloseAsync.
    /// </summary>
    private Task OnCloseTabCommandExecuteAsync(CancellationToken cancellationToken) => SaveAndCloseAsync(cancellationToken);
    private bool OnTestScriptCommandCanExecute() => true;
    private void OnTestScriptCommandExecute() { }
}
