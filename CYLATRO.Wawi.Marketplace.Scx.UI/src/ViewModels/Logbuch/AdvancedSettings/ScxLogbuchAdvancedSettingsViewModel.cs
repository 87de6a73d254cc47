using System.Windows.Forms;
using System.Windows.Input;
using CYLATRO.Data.Contracts.TransferObjects.Sync;
using CYLATRO.Mvvm;
using CYLATRO.Mvvm.Command;
using CYLATRO.Mvvm.ViewModels;
using CYLATRO.Wawi.Marketplace.Scx.Logger.Core.Contracts.Domain.Dtos.Logbuch;
using CYLATRO.Wawi.Marketplace.Scx.Logger.Core.Contracts.Domain.Services.Logbuch;

namespace CYLATRO.Wawi.Marketplace.Scx.UI.ViewModels.Logbuch.AdvancedSettings;

/// <summary>
/// ViewModel class for managing advanced Logbuch settings within the Scx marketplace plugin.
/// </summary>
public class ScxLogbuchAdvancedSettingsViewModel : ViewModelBase
{
    /// <summary>
    /// This field backs DisableLogging, even though its name suggests the opposite meaning.
    /// </summary>
    private bool _optionEnabled;

    private bool _disableDotLiquidWarning;

    private DateTime? _logDateEnd;
    
    private string logPath;

    private int _aufbewahrungErfolgreich;

    private int _aufbewahrungFehlerhaft;

    /// <summary>
    /// A private readonly field representing the service responsible for managing
    /// Logbuch-related configurations for the Scx Marketplace.
    /// </summary>
    /// <remarks>
    /// This service is used within the <see cref="ScxLogbuchAdvancedSettingsViewModel"/>
    /// to fetch, update, and handle configuration details associated with advanced
    /// logging settings in the Logbuch module. It serves as a bridge between the Domain
    /// layer and the ViewModel, enabling operations such as retrieving logging configurations
    /// and saving updates.
    /// </remarks>
    private readonly IScxLogbuchLoggingConfigurationService _logService;

    /// <summary>
    /// Represents the current instance of the ScxLogbuchAdvancedSettingsModel.
    /// </summary>
    /// <remarks>
    /// This variable serves as the underlying model for the advanced logbuch settings
    /// within the ScxLogbuchAdvancedSettingsViewModel class. It contains configuration data
    /// retrieved or updated via the service layer.
    /// </remarks>
    private ScxLogbuchAdvancedSettingsModel? _model;

    public ScxLogbuchAdvancedSettingsViewModel(IScxLogbuchLoggingConfigurationService logService)
    {
        _logService = logService;
    }

    /// <summary>
    /// InitiateAsync must run before the screen is used. Until then _model is null and all the
    /// fields hold their defaults.
    /// </summary>
    public async Task InitiateAsync()
    {
        // Only the Api session type is loaded here, and OnSaveAsync saves the same type.
        var result = await _logService.GetConfigurationAsync(LogsitzungTyp.Api);
        _model = new ScxLogbuchAdvancedSettingsModel(result);
        // Each assignment goes through a setter, so every property raises its change notification
        // once.
        DisableLogging = _model.DisableLogging;
        LogDateEnd = _model.LogDateEnd;
        LogPath = _model.LogPath;
        DisableDotLiquidWarning = _model.DisableDotLiquidWarning;
        AufbewahrungFehlerhaft = _model.AufbewahrungFehlerhaft;
        AufbewahrungErfolgreich = _model.AufbewahrungErfolgreich;
    }

    /// <summary>
    /// Provides a command for opening a folder browser dialog, allowing the user to select
    /// a directory path, which is then assigned to the <c>LogPath</c> property.
    /// </summary>
    public ICommand SearchFileCommand =>
        new DelegateCommand(() =>
        {
            // This is a Windows Forms dialog used from WPF. If it is cancelled or closed, LogPath
            // stays as it was.
            using var dialog = new FolderBrowserDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                LogPath = dialog.SelectedPath;
            }
        });

    /// <summary>
    /// Gets or sets a value indicating whether logging is disabled for the Logbuch feature.
    /// </summary>
    public bool DisableLogging
    {
        // The view-model properties keep their own copies and never write back to _model. Edits
        // reach the service only through OnSaveAsync.
        get => _optionEnabled;
        set => SetField(ref _optionEnabled, value);
    }

    /// <summary>
    /// Gets or sets the log date end.
    /// </summary>
    public DateTime? LogDateEnd
    {
        get => _logDateEnd;
        set => SetField(ref _logDateEnd, value);
    }

    /// <summary>
    /// Gets or sets a value indicating whether the DotLiquid warning is disabled.
    /// </summary>
    public bool DisableDotLiquidWarning
    {
        get => _disableDotLiquidWarning;
        set => SetField(ref _disableDotLiquidWarning, value);
    }

    /// <summary>
    /// Gets or sets the number of days the successful log entries are retained in the system.
    /// </summary>
    public int AufbewahrungErfolgreich
    {
        get => _aufbewahrungErfolgreich;
        set => SetField(ref _aufbewahrungErfolgreich, value);
    }

    /// <summary>
    /// Gets or sets the retention duration in days for log entries marked as erroneous.
    /// </summary>
    public int AufbewahrungFehlerhaft
    {
        get => _aufbewahrungFehlerhaft;
        set => SetField(ref _aufbewahrungFehlerhaft, value);
    }

    /// <summary>
    /// Gets or sets the file path to the log output directory.
    /// </summary>
    public string? LogPath
    {
        get => logPath;
        set => SetField(ref logPath, value);
    }

    /// <summary>
    /// Handles saving of the current ViewModel state and logging configuration settings asynchronously.
    /// </summary>
    /// <param name="cancellationToken">
    /// A cancellation token that allows the operation to be canceled.
    /// </param>
    /// <returns>
    /// Returns a task that represents the asynchronous operation. The result is a Boolean value indicating
    /// whether the save operation was successfully completed.
    /// </returns>
    /// <remarks>
    /// This method overrides the base <c>OnSaveAsync</c> method and includes additional custom logic to
    /// persist log-related settings to the underlying service.
    /// </remarks>
    protected override async Task<bool> OnSaveAsync(CancellationToken cancellationToken)
    {
        // A new DTO is built from the current property values instead of reusing the loaded one.
        // Any DTO fields not set here keep their defaults.
        var model = new LoggingConfigurationDto
        {
            LogsitzungTypId = LogsitzungTypeSync.Api,
            DisableLogging = DisableLogging,
            LogDateEnd = LogDateEnd ?? DateTime.Now.AddDays(7),
            LogbuchPfad = LogPath,
            AufbewahrungErfolgreich = AufbewahrungErfolgreich,
            AufbewahrungFehlerhaft = AufbewahrungFehlerhaft,
            DisableDotLiquidWarning = DisableDotLiquidWarning,
        };
        // The configuration is persisted before the base save runs. If the update throws, the base
        // save is skipped.
        await _logService.UpdateConfigurationAsync(model, cancellationToken).ConfigureAwait(false);
        // ConfigureAwait(false) means the base save may continue off the UI thread.
        return await base.OnSaveAsync(cancellationToken).ConfigureAwait(false);
    }
}
