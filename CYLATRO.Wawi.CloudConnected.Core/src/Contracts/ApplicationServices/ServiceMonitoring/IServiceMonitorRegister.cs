namespace CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices.ServiceMonitoring;

/// <summary>
/// All service monitors of the cloud connection.
/// </summary>
public interface IServiceMonitorRegister
{
    IReadOnlyCollection<IServiceMonitor> GetAll();
}
