using CYLATRO.Cloud.Abstractions;
using CYLATRO.Cloud.Abstractions.ApplicationServices.Tenants;
using Microsoft.Extensions.Logging;

namespace CYLATRO.Wawi.CloudConnected.Core.ApplicationServices.Tenants;

/// <summary>
/// Tenant id source backed by the database cloud settings; Order 100 places it among the other
/// sources.
/// </summary>
internal sealed class WawiCloudSettingsTenantIdProvider : ICloudTenantIdSource, IDisposable
{
    private readonly IPersistedCloudSettings _cloudSettings;
    private readonly ILogger<WawiCloudSettingsTenantIdProvider> _logger;

    private readonly object _gate = new();
    /// <summary>
    /// Once set, it is never cleared, so later reads use the cached values and skip Reload.
    /// </summary>
    private bool _hasInProcessWrite;
    /// <summary>
    /// Zero means no reload is running; otherwise it holds the id of the reloading thread.
    /// </summary>
    private int _reloadingThreadId;
    private static readonly TimeSpan SettingsReadTimeout = TimeSpan.FromSeconds(15);

    public WawiCloudSettingsTenantIdProvider(
        IPersistedCloudSettings cloudSettings,
        ILogger<WawiCloudSettingsTenantIdProvider> logger)
    {
        ArgumentNullException.ThrowIfNull(cloudSettings);
        ArgumentNullException.ThrowIfNull(logger);

        _cloudSettings = cloudSettings;
        _logger = logger;

        // Dispose removes this handler; without that, the settings singleton keeps this provider
        // alive.
        _cloudSettings.PropertyChanged += OnSettingsPropertyChanged;
    }

    /// <summary>
    /// Provider notification is posted when an in-process write changes TenantId. An external
    /// writer does not post an observable PropertyChanged notification.
    /// </summary>
    public event EventHandler? Changed;

    public int Order => 100;

    public string Name => "CloudSettings (dbo.tSetting)";

    /// <summary>
    /// Returns <c>null</c> when the cloud settings did not answer within
    /// <see cref="SettingsReadTimeout"/> or hold no tenant id, so that the next tenant id
    /// source is asked. The read runs on a dedicated background thread.
    /// </summary>
    public Guid? TryGetTenantId()
    {
        var readTenantId = Guid.Empty;
        // The read thread writes the captured local; after a timeout the thread keeps running, and
        // its late result is ignored.
        var readThread = new Thread(() => readTenantId = ReadTenantId())
        {
            IsBackground = true,
            Name = "cloud-tenant-id-read"
        };

        readThread.Start();

        // Join bounds the wait to 15 seconds, so a blocked database cannot stall the caller.
        if (!readThread.Join(SettingsReadTimeout))
        {
            _logger.LogWarning(
                "Reading the tenant id from dbo.tSetting did not answer within {Timeout} and was " +
                "abandoned. Falling through to the next tenant id source; if none supplies a " +
                "value, the caller is treated as not connected to a tenant. A database that is " +
                "unreachable or blocked looks exactly like this.",
                SettingsReadTimeout);

            return null;
        }

        var tenantId = readTenantId;

        if (tenantId == Guid.Empty)
        {
            _logger.LogWarning(
                "CloudSettings.TenantId is Guid.Empty. The installation is not paired with the " +
                "CYLATRO cloud, or the tenant database has no TenantId yet. Falling through to the " +
                "next tenant id source; if none supplies a value, the cloud tunnel auth request " +
                "is sent with an empty TenantId header and is expected to be rejected by the " +
                "server with 403 Forbidden.");

            return null;
        }

        return tenantId;
    }

    public void Dispose()
    {
        _cloudSettings.PropertyChanged -= OnSettingsPropertyChanged;
    }

    private Guid ReadTenantId()
    {
        try
        {
            ReloadIfSafe();

            return _cloudSettings.GetEffectiveTenantId();
        }
        catch (Exception ex)
        {
            _logger.LogWarning(
                ex,
                "Failed to read the tenant id from the cloud settings. Falling through to the next tenant id source.");

            return Guid.Empty;
        }
    }

    private void ReloadIfSafe()
    {
        lock (_gate)
        {
            // A reload would replace values written in this process that have not been saved yet.
            if (_hasInProcessWrite)
            {
                return;
            }

            // Only one reload runs at a time; a concurrent read uses the cached values.
            if (_reloadingThreadId != 0)
            {
                return;
            }

            // Recorded so that change notifications raised by this reload can be told apart from
            // writes.
            _reloadingThreadId = Environment.CurrentManagedThreadId;
        }

        try
        {
            _cloudSettings.Reload();
        }
        catch (Exception ex)
        {
            _logger.LogWarning(
                ex,
                "Failed to reload CloudSettings; falling back to the previously cached TenantId value.");
        }
        finally
        {
            lock (_gate)
            {
                // Cleared even when Reload throws; otherwise no later reload would run.
                _reloadingThreadId = 0;
            }
        }
    }

    private void OnSettingsPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs eventArgs)
    {
        // Only a change of TenantId, or of all settings at once, raises Changed.
        if (!string.IsNullOrEmpty(eventArgs?.PropertyName)
            && !string.Equals(eventArgs.PropertyName, "TenantId", StringComparison.Ordinal))
        {
            return;
        }

        lock (_gate)
        {
            // The notification comes from this provider's own Reload, not from a write.
            if (_reloadingThreadId == Environment.CurrentManagedThreadId)
            {
                return;
            }

            _hasInProcessWrite = true;
        }

        // Notifications posted by CloudSettings.Reload() itself are filtered out by the check above:
        // external writes do not post an observable property change on this PropertyChanged source.
        Changed?.Invoke(this, EventArgs.Empty);
    }
}
