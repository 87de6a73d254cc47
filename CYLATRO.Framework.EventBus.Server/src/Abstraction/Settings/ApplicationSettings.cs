/*
 * Holds the startup settings: whether SSL is used and, optionally, the broker mode and the port
 * and interface to listen on.
 */
using CYLATRO.Framework.EventBus.Server.Abstraction.Routing;

namespace CYLATRO.Framework.EventBus.Server.Abstraction.Settings;

/// <summary>How the broker was started (configuration section "ApplicationSettings").</summary>
public sealed class ApplicationSettings
{
    public StartupOptions? StartupOptions { get; set; }

    public bool UseSsl { get; set; }
}

public sealed class StartupOptions
{
    public BrokerMode Mode { get; set; }

    /// <summary>
    /// 1883 is the standard unencrypted MQTT port.
    /// </summary>
    public int ListenPort { get; set; } = 1883;

    public string? ListenInterface { get; set; }
}
