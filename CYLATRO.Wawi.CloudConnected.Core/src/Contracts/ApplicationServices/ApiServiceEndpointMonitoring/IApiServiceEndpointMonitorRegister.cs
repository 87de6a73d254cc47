namespace CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices.ApiServiceEndpointMonitoring;

/// <summary>
/// All API endpoint monitors.
/// </summary>
public interface IApiServiceEndpointMonitorRegister
{
    IReadOnlyCollection<IApiServiceEndpointMonitor> GetAll();
}
