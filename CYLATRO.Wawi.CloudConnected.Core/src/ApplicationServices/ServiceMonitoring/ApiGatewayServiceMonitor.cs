/*
 * Gives SimpleServiceMonitor the API gateway's localized name and description, plus the faulted
 * status it returns for a socket exception. The base class, built from the configuration root,
 * does the rest of the monitoring.
 */
using CYLATRO.Shared.Extensions;
using CYLATRO.Shared.Localization;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices.ServiceMonitoring;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.Domain.Models;
using CYLATRO.Wawi.CloudConnected.Core.Properties;
using Microsoft.Extensions.Configuration;

namespace CYLATRO.Wawi.CloudConnected.Core.ApplicationServices.ServiceMonitoring;

internal class ApiGatewayServiceMonitor : SimpleServiceMonitor
{
    public override string Name => CloudConnectedCoreResource.CloudConnectedStatus_ApiGateway_Name;
    /// <summary>
    /// StringEmptyToNull turns an empty resource into null. The trailing ! only silences the
    /// nullable warning, so null can still be returned here.
    /// </summary>
    public override string? Description => CloudConnectedCoreResource.CloudConnectedStatus_ApiGateway_Description.StringEmptyToNull()!;

    public ApiGatewayServiceMonitor(IConfigurationRoot configurationRoot) : base(configurationRoot)
    {
        ArgumentNullException.ThrowIfNull(configurationRoot);
    }

    protected override EndpointStatus CreateSocketExceptionStatus()
    {
        // The help URL and tooltip are handed to LocalizedString as callbacks rather than as fixed
        // strings. An empty resource comes out as null.
        return EndpointStatus.CreateFaulted(
            new LocalizedString(() => CloudConnectedCoreResource.CloudConnectedStatus_ApiGateway_Faulted_HelpUrl.StringEmptyToNull()!),
            new LocalizedString(() => CloudConnectedCoreResource.CloudConnectedStatus_ApiGateway_Faulted_Tooltip.StringEmptyToNull()!)
        );
    }
}
