using CYLATRO.Wawi.CloudConnected.Core.Contracts.Domain.Models;

namespace CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices.ServiceMonitoring;

/// <summary>
/// Base of a service monitor: a subclass names the service and checks it in <see cref="OnGetStatusAsync" />.
/// </summary>
public abstract class ServiceMonitorBase : IServiceMonitor
{
    public abstract string? Name { get; }

    public abstract string? Description { get; }

    public Task<EndpointStatus> GetStatusAsync(CancellationToken cancellationToken)
    {
        return OnGetStatusAsync(cancellationToken);
    }

    protected abstract Task<EndpointStatus> OnGetStatusAsync(CancellationToken cancellationToken);
}
