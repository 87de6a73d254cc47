/*
 * Checks whether the cloud-connected API answers at a given base address and reports the result as
 * an EndpointStatus to the monitoring base class. OnCheckEndpointAsync first renews an expired
 * token, then asks the session manager for sessions under the root key and custom identifier. If
 * there are none, it returns not configured without sending any request. Otherwise it times a GET
 * to api/v1/info through CallApiAsync and reports available with the elapsed time on a success
 * status, or not available for anything else.
 */
using CYLATRO.Framework.Core.Http;
using CYLATRO.Framework.Core.OAuth;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.Extensions;
using CYLATRO.Shared.Localization;
using CYLATRO.WawiApi.Core.Contracts;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices.ApiServiceEndpointMonitoring;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.Domain.Models;
using CYLATRO.Wawi.CloudConnected.Core.Properties;
using CYLATRO.Wawi.UserManagement.Core.Contracts.SessionManagement.ApplicationServices;
using CYLATRO.Core.Contracts.Context;
using System;
using System.Diagnostics;
using System.Globalization;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace CYLATRO.Wawi.CloudConnected.Core.ApplicationServices.ApiServiceEndpointMonitoring
{
    internal class WawiApiServiceEndpointMonitor : ApiServiceEndpointMonitorBase
    {
        private const string ApiEndpoint = "api/";
        private const string ApiVersion = "v1/";
        private const string HealthCheckEndpoint = "info";

        /// <summary>
        /// Created once in the constructor and reused by every check; the session service comes
        /// from the dependency resolver.
        /// </summary>
        private readonly HttpClient _httpClient;
        private readonly IUserSessionManagerService _userSessionManagerService;

        public WawiApiServiceEndpointMonitor()
        {
            _httpClient = this.CreateHttpClient();
            _userSessionManagerService = this.GetDependencyResolver().GetInstance<IUserSessionManagerService>();
        }

        public override string Name => CloudConnectedCoreResource.CloudConnectedCore_WawiApiEndpointMonitoring_Name;

        public override string Description => CloudConnectedCoreResource.CloudConnectedCore_WawiApiEndpointMonitoring_Description.StringEmptyToNull();

        protected override async Task<EndpointStatus> OnCheckEndpointAsync(Uri baseAddress, IOAuth token, IApplicationContext applicationContext, CancellationToken cancellationToken)
        {
            // The info endpoint at the address checked.
            var uriBuilder = new UriBuilder(baseAddress)
            {
                Path = string.Format(CultureInfo.InvariantCulture, "{0}{1}{2}", ApiEndpoint, ApiVersion, HealthCheckEndpoint)
            };

            // An expired token is renewed before any request, so an easily predicted 401 does not
            // use up the single retry.
            if (token.Authorization.ValidUntil < DateTime.Now)
            {
                await token.RefreshTokenAsync(cancellationToken).ConfigureAwait(false);
            }

            var sessions = await _userSessionManagerService.GetAllSessionsAsync(WawiApiConstants.RootSessionApplicationKey, WawiApiConstants.CloudConnectedCustomIdentifier, cancellationToken).ConfigureAwait(false);
            // With no sessions the API counts as not set up, so no HTTP request is sent.
            if (sessions.Count == 0)
            {
                return EndpointStatus.CreateNotConfigured(new LocalizedString(() => CloudConnectedCoreResource.CloudConnectedCore_WawiApiEndpointMonitoring_NotConfigured_HelpUrl.StringEmptyToNull()),
                                                          new LocalizedString(() => CloudConnectedCoreResource.CloudConnectedCore_WawiApiEndpointMonitoring_NotConfigured_Tooltip.StringEmptyToNull()));
            }

            // Timing starts before CallApiAsync, so a 401 retry and its token refresh count toward
            // the reported elapsed time.
            var stopWatch = Stopwatch.StartNew();
            using (var response = await CallApiAsync(uriBuilder.Uri, token, cancellationToken).ConfigureAwait(false))
            {
                // Any non-success status, a repeated 401 included, counts as not available; the status code
                // itself is not reported.
                if (response.IsSuccessStatusCode)
                {
                    stopWatch.Stop();
                    return EndpointStatus.CreateAvailable(stopWatch.Elapsed);
                }

                return EndpointStatus.CreateNotAvailable(new LocalizedString(() => CloudConnectedCoreResource.CloudConnectedCore_WawiApiEndpointMonitoring_NotAvailable_HelpUrl.StringEmptyToNull()),
                                                         new LocalizedString(() => CloudConnectedCoreResource.CloudConnectedCore_WawiApiEndpointMonitoring_NotAvailable_Tooltip.StringEmptyToNull()));
            }
        }

        /// <summary>
        /// Retries once with a renewed token if the API answers 401; a second 401 is returned to
        /// the caller as is.
        /// </summary>
        private async Task<HttpResponseMessage> CallApiAsync(Uri uri, IOAuth oAuthToken, CancellationToken cancellationToken)
        {
            var token = oAuthToken.Authorization;
            HttpResponseMessage response = null;
            var renewed = false;

            do
            {
                // A non-null response here means the previous attempt got a 401, so it is disposed
                // before the refresh and the second request.
                if (response != null)
                {
                    response.Dispose();
                    token = await oAuthToken.RefreshTokenAsync(cancellationToken).ConfigureAwait(false);
                    renewed = true;
                }

                // The header is set on the shared client's defaults, so each attempt carries the
                // current access token.
                _httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token.AccessToken);
                response = await _httpClient.GetAsync(uri, cancellationToken).ConfigureAwait(false);
            } while (response.StatusCode == HttpStatusCode.Unauthorized && !renewed);

            return response;
        }
    }
}
