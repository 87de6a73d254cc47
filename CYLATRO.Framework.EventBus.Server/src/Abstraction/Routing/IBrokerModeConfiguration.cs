/*
 * Exposes the mode, host or client, that the broker runs in.
 */
namespace CYLATRO.Framework.EventBus.Server.Abstraction.Routing;

public interface IBrokerModeConfiguration
{
    BrokerMode Mode { get; }
}
