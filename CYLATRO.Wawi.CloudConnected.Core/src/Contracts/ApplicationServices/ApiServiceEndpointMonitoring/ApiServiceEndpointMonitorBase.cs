/*
 * Template for API endpoint monitors. The public CheckEndpointAsync rejects a null address or
 * token with ArgumentNullException and then hands the call to the subclass's OnCheckEndpointAsync,
 * so every subclass can rely on both being set.
 */
using CYLATRO.Core.Contracts.Context;
using CYLATRO.Framework.Core.OAuth;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.Domain.Models;

namespace CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices.ApiServiceEndpointMonitoring;

/// <summary>
/// Base of an API endpoint monitor: a subclass names the API and checks it in <see cref="OnCheckEndpointAsync" />.
/// </summary>
public abstract class ApiServiceEndpointMonitorBase : IApiServiceEndpointMonitor
{
    public abstract string Name { get; }

    public abstract string Description { get; }

    public Task<EndpointStatus> CheckEndpointAsync(Uri baseAddress, IOAuth token, IApplicationContext applicationContext, CancellationToken cancellationToken)
    {
        ArgumentNullException.ThrowIfNull(baseAddress);
        ArgumentNullException.ThrowIfNull(token);
        // The application context is passed on unchecked and may be null here; the cancellation
        // token goes through unchanged.
        return OnCheckEndpointAsync(baseAddress, token, applicationContext, cancellationToken);
    }

    protected abstract Task<EndpointStatus> OnCheckEndpointAsync(Uri baseAddress, IOAuth token, IApplicationContext applicationContext, CancellationToken cancellationToken);
}
