using System.Diagnostics;
using System.Net.Sockets;
using CYLATRO.Framework.Core.Http;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.Domain.Configuration;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.Domain.Models;
using Microsoft.Extensions.Configuration;

namespace CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices.ServiceMonitoring;

/// <summary>
/// Monitors a cloud service by sending a request to it: any answer counts as available (with the time it took), a
/// failed connection as <see cref="CreateSocketExceptionStatus" />, any other failure as not available. The address is
/// the configured cloud address (Cloud:ServiceMonitoring:BaseUrl), which a subclass may change in
/// <see cref="ModifyUri" />.
/// </summary>
public abstract class SimpleServiceMonitor : ServiceMonitorBase
{
    private readonly ServiceMonitorConfiguration _configuration = new ServiceMonitorConfiguration();

    protected SimpleServiceMonitor(IConfigurationRoot configurationRoot)
    {
        ArgumentNullException.ThrowIfNull(configurationRoot);
        configurationRoot.GetCloudConfigurationRoot().GetSection("ServiceMonitoring").BindConfig(_configuration);
    }

    protected virtual void ModifyUri(UriBuilder uriBuilder)
    {
    }

    protected virtual EndpointStatus CreateSocketExceptionStatus()
    {
        return EndpointStatus.CreateFaulted(null, null);
    }

    protected override async Task<EndpointStatus> OnGetStatusAsync(CancellationToken cancellationToken)
    {
        var uriBuilder = new UriBuilder(_configuration.BaseUrl);
        ModifyUri(uriBuilder);

        var stopwatch = Stopwatch.StartNew();
        try
        {
            using (await this.CreateHttpClient(GetType().Name)
                       .GetAsync(uriBuilder.Uri, HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false))
            {
                return EndpointStatus.CreateAvailable(stopwatch.Elapsed);
            }
        }
        catch (HttpRequestException ex)
        {
            for (Exception? inner = ex; inner != null; inner = inner.InnerException)
            {
                if (inner is SocketException)
                {
                    return CreateSocketExceptionStatus();
                }
            }

            return EndpointStatus.CreateNotAvailable(null, null);
        }
    }
}
