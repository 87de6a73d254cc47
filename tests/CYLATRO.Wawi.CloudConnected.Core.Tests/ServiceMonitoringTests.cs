/*
 * Builds a plain ServiceCollection holding only CloudLoginServiceMonitor and
 * ServiceMonitorRegister, so the register lists exactly that monitor. The test then checks its
 * display name and that it reports Available without any network setup.
 */
using CYLATRO.Wawi.CloudConnected.Core.ApplicationServices.ServiceMonitoring;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices.ServiceMonitoring;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.Domain.Models;
using Microsoft.Extensions.DependencyInjection;
using NUnit.Framework;

namespace CYLATRO.Wawi.CloudConnected.Core.Tests;

[TestFixture]
public class ServiceMonitoringTests
{
    [Test]
    public async Task Register_ListsTheRegisteredMonitors_CloudLoginReportsAvailable()
    {
        var services = new ServiceCollection();
        services.AddSingleton<IServiceMonitor, CloudLoginServiceMonitor>();
        services.AddSingleton<IServiceMonitorRegister, ServiceMonitorRegister>();
        using var provider = services.BuildServiceProvider();

        // Single fails if the register lists no monitor or more than one.
        var monitor = provider.GetRequiredService<IServiceMonitorRegister>().GetAll().Single();
        var status = await monitor.GetStatusAsync(CancellationToken.None);

        Assert.That(monitor.Name, Is.EqualTo("CYLATRO-Cloud Login Service"));
        Assert.That(status.State, Is.EqualTo(EndpointState.Available));
    }
}
