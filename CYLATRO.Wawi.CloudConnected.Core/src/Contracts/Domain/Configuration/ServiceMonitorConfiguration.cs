namespace CYLATRO.Wawi.CloudConnected.Core.Contracts.Domain.Configuration;

/// <summary>
/// The cloud address that the service monitors probe (Cloud:ServiceMonitoring).
/// </summary>
public class ServiceMonitorConfiguration
{
    public Uri BaseUrl { get; set; } = new Uri("https://api.cloud.example");
}
