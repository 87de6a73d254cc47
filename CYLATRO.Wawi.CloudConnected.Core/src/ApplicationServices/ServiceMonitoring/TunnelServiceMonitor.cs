/*
 * Monitors the tunnel service through SimpleServiceMonitor. It differs from the API gateway
 * monitor in its resources and in pointing the probe URI at the tunnel's websocket path.
 */
using CYLATRO.Shared.Extensions;
using CYLATRO.Shared.Localization;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices.ServiceMonitoring;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.Domain.Models;
using CYLATRO.Wawi.CloudConnected.Core.Properties;
using Microsoft.Extensions.Configuration;

namespace CYLATRO.Wawi.CloudConnected.Core.ApplicationServices.ServiceMonitoring;

internal class TunnelServiceMonitor : SimpleServiceMonitor
{
    /// <summary>
    /// Unlike Description, the name is not passed through StringEmptyToNull, so an empty resource
    /// stays an empty string.
    /// </summary>
    public override string Name => CloudConnectedCoreResource.CloudConnectedStatus_TunnelService_Name;
    public override string? Description => CloudConnectedCoreResource.CloudConnectedStatus_TunnelService_Description.StringEmptyToNull()!;

    public TunnelServiceMonitor(IConfigurationRoot configurationRoot) : base(configurationRoot)
    {
        ArgumentNullException.ThrowIfNull(configurationRoot);
    }

    protected override void ModifyUri(UriBuilder uriBuilder)
    {
        uriBuilder.Path = "tunnel/ws";
    }

    protected override EndpointStatus CreateSocketExceptionStatus()
    {
        return EndpointStatus.CreateFaulted(
            new LocalizedString(() => CloudConnectedCoreResource.CloudConnectedStatus_TunnelService_Faulted_HelpUrl.StringEmptyToNull()!),
            new LocalizedString(() => CloudConnectedCoreResource.CloudConnectedStatus_TunnelService_Faulted_Tooltip.StringEmptyToNull()!)
        );
    }
}
