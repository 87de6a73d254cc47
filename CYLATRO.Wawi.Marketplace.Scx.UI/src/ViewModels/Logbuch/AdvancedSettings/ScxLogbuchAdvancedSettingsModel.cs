using CYLATRO.Wawi.Marketplace.Scx.Logger.Core.Contracts.Domain.Dtos.Logbuch;

namespace CYLATRO.Wawi.Marketplace.Scx.UI.ViewModels.Logbuch.AdvancedSettings;

/// <summary>
/// Represents the model for advanced settings related to the SCX Logbuch functionality.
/// </summary>
/// <remarks>
/// This class provides encapsulated properties and a constructor that initializes
/// the settings model based on the provided <see cref="LoggingConfigurationDto"/> object.
/// </remarks>
public class ScxLogbuchAdvancedSettingsModel
{
    /// <summary>
    /// Represents the configuration model containing advanced logging settings for the Logbuch feature.
    /// </summary>
    private LoggingConfigurationDto _dto;

    /// <summary>
    /// Initializes the settings model with the given logging configuration.
    /// </summary>
    public ScxLogbuchAdvancedSettingsModel(LoggingConfigurationDto dto)
    {
        // The DTO is stored as a reference, not copied. Every property setter below writes
        // straight into this object.
        _dto = dto;
    }

    /// <summary>
    /// Gets or sets a value indicating whether Logbuch logging is disabled.
    /// </summary>
    public bool DisableLogging
    {
        // DisableLogging and the other properties pass through to the stored DTO and keep no state
        // of their own, so the view model can read the loaded values from here.
        get => _dto.DisableLogging;
        set => _dto.DisableLogging = value;
    }

    /// <summary>
    /// Gets or sets the end date for log entries.
    /// </summary>
    public DateTime LogDateEnd
    {
        get => _dto.LogDateEnd;
        set => _dto.LogDateEnd = value;
    }

    /// <summary>
    /// Gets or sets a value indicating whether DotLiquidWarning will be disabled or not.
    /// </summary>
    public bool DisableDotLiquidWarning
    {
        get => _dto.DisableDotLiquidWarning;
        set => _dto.DisableDotLiquidWarning = value;
    }

    /// <summary>
    /// Gets or sets the retention period, in days, for successfully processed data.
    /// </summary>
    public int AufbewahrungErfolgreich
    {
        // Retention is counted in days. No range check happens here, so zero or negative values
        // reach the DTO as they are.
        get => _dto.AufbewahrungErfolgreich;
        set => _dto.AufbewahrungErfolgreich = value;
    }

    /// <summary>
    /// Gets or sets the retention period (in days) for failed operations.
    /// </summary>
    /// <value>
    /// Represents the number of days to retain the log entries or data related to failed operations.
    /// </value>
    public int AufbewahrungFehlerhaft
    {
        get => _dto.AufbewahrungFehlerhaft;
        set => _dto.AufbewahrungFehlerhaft = value;
    }

    /// <summary>
    /// Gets or sets the file path for the log output directory.
    /// </summary>
    /// <value>
    /// The file path to the directory where the log files are stored.
    /// </value>
    public string LogPath
    {
        get => _dto.LogbuchPfad;
        set => _dto.LogbuchPfad = value;
    }
}
