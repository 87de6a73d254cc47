/*
 * Lists every registered IApiServiceEndpointMonitor by asking the service provider for all
 * implementations and copying the result into a list, so callers get a fixed collection that is
 * empty when none are registered.
 */
using CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices.ApiServiceEndpointMonitoring;
using Microsoft.Extensions.DependencyInjection;

namespace CYLATRO.Wawi.CloudConnected.Core.ApplicationServices.ApiServiceEndpointMonitoring;

internal class ApiServiceEndpointMonitorRegister : IApiServiceEndpointMonitorRegister
{
    private readonly IServiceProvider _serviceProvider;

    public ApiServiceEndpointMonitorRegister(IServiceProvider serviceProvider)
    {
        ArgumentNullException.ThrowIfNull(serviceProvider);

        _serviceProvider = serviceProvider;
    }

    /// <summary>
    /// Each call resolves the monitors again, so the returned list reflects the registrations at
    /// the time of the call, not at construction.
    /// </summary>
    public IReadOnlyCollection<IApiServiceEndpointMonitor> GetAll()
    {
        return _serviceProvider.GetServices<IApiServiceEndpointMonitor>().ToList();
    }
}
