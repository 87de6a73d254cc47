/*
 * Collects every IServiceMonitor registered in the dependency-injection container, so a new
 * monitor is added by registering it there.
 */
using CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices.ServiceMonitoring;
using Microsoft.Extensions.DependencyInjection;

namespace CYLATRO.Wawi.CloudConnected.Core.ApplicationServices.ServiceMonitoring;

internal class ServiceMonitorRegister : IServiceMonitorRegister
{
    private readonly IServiceProvider _serviceProvider;

    public ServiceMonitorRegister(IServiceProvider serviceProvider)
    {
        ArgumentNullException.ThrowIfNull(serviceProvider);
        _serviceProvider = serviceProvider;
    }

    public IReadOnlyCollection<IServiceMonitor> GetAll()
    {
        // Each call resolves the monitors again and copies them into a list, so a transient
        // registration yields new instances on every call.
        return _serviceProvider.GetServices<IServiceMonitor>().ToList();
    }
}
