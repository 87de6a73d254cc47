using CYLATRO.Wawi.CloudConnected.Core.Contracts.Domain.Models;

namespace CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices.ServiceMonitoring;

/// <summary>
/// Checks whether one service of the cloud connection answers.
/// </summary>
public interface IServiceMonitor
{
    string? Name { get; }

    string? Description { get; }

    Task<EndpointStatus> GetStatusAsync(CancellationToken cancellationToken);
}
