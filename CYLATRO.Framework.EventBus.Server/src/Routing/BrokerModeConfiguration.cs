using CYLATRO.Framework.EventBus.Server.Abstraction.Routing;
using CYLATRO.Framework.EventBus.Server.Abstraction.Settings;

namespace CYLATRO.Framework.EventBus.Server.Routing;

/// <summary>The broker's mode as it was started; without startup options it runs in host mode.</summary>
internal sealed class BrokerModeConfiguration : IBrokerModeConfiguration
{
    public BrokerModeConfiguration(ApplicationSettings applicationSettings)
    {
        Mode = applicationSettings?.StartupOptions?.Mode ?? BrokerMode.Host;
    }

    public BrokerMode Mode { get; }
}
