/*
 * Reports the cloud login service as available with a zero response time without contacting
 * anything. Its name and description come from resources, and empty ones are turned into null.
 */
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices.ServiceMonitoring;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.Domain.Models;
using CYLATRO.Wawi.CloudConnected.Core.Properties;

namespace CYLATRO.Wawi.CloudConnected.Core.ApplicationServices.ServiceMonitoring;

internal class CloudLoginServiceMonitor : ServiceMonitorBase
{
    public override string? Name => CloudConnectedCoreResource.CloudConnectedStatus_CloudLoginService_Name.StringEmptyToNull();
    public override string? Description => CloudConnectedCoreResource.CloudConnectedStatus_CloudLoginService_Description.StringEmptyToNull();

    protected override Task<EndpointStatus> OnGetStatusAsync(CancellationToken cancellationToken)
    {
        // No check is made: the status is built synchronously and wrapped in a completed task, so
        // the cancellation token is never looked at.
        return Task.FromResult(EndpointStatus.CreateAvailable(TimeSpan.Zero));
    }
}
