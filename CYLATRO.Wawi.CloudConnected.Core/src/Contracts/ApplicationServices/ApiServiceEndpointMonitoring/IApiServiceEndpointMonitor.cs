using CYLATRO.Core.Contracts.Context;
using CYLATRO.Framework.Core.OAuth;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.Domain.Models;

namespace CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices.ApiServiceEndpointMonitoring;

/// <summary>
/// Checks whether an API of this installation answers at an address, signed in with a token.
/// </summary>
public interface IApiServiceEndpointMonitor
{
    string Name { get; }

    string Description { get; }

    Task<EndpointStatus> CheckEndpointAsync(Uri baseAddress, IOAuth token, IApplicationContext applicationContext, CancellationToken cancellationToken);
}
