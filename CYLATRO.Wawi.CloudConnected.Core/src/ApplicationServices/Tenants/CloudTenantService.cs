/*
 * Fetches the tenants that the caller's OAuth token can see from a remote tenant service. The
 * constructor captures the Cloud:Tenants configuration section. Each GetTenantsAsync call picks a
 * default endpoint (the beta one when BetaCloud is on), lets that section override it, and then
 * sends an authenticated GET. It deserializes the JSON body into Tenant objects, and a non-success
 * status throws instead of returning a result.
 */
using System.Collections.Generic;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Framework.Core.Http;
using CYLATRO.Framework.Core.OAuth;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices.Tenants;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.Features;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.Domain.Models;
using CYLATRO.Wawi.FeatureFlags.Core.Contracts.ApplicationsServices;
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;

namespace CYLATRO.Wawi.CloudConnected.Core.ApplicationServices.Tenants
{
    public class CloudTenantService : ICloudTenantService
    {
        private readonly IFeatureFlagService _featureFlagService;
        private readonly IConfigurationSection _configuration;

        public CloudTenantService(
            IConfigurationRoot configurationRoot,
            IFeatureFlagService featureFlagService
        )
        {
            configurationRoot.ArgumentNotNull(nameof(configurationRoot));
            featureFlagService.ArgumentNotNull(nameof(featureFlagService));

            // ConfigurationPath.Combine joins the names with the configuration separator, so this
            // reads "Cloud:Tenants". A missing section yields an empty section, not null.
            this._configuration = configurationRoot.GetSection(ConfigurationPath.Combine("Cloud", "Tenants"));
            this._featureFlagService = featureFlagService;
        }

        public async Task<List<Tenant>> GetTenantsAsync(IOAuthAuthorization authorization, CancellationToken cancellationToken)
        {
            authorization.ArgumentNotNull(nameof(authorization));

            var tenantEndpoint = "https://api.tenant-service.example/account/tenants";

            // The flag is read on every call, so toggling BetaCloud takes effect without
            // recreating the service.
            if (this._featureFlagService.IsFeatureActivated(WawiCloudConnectFeatures.BetaCloud))
            {
                tenantEndpoint = "https://api.beta.tenant-service.example/account/tenants";
            }

            var configuration = new TenantConfiguration
            {
                TenantsEndpoint = tenantEndpoint
            };

            // Binding after the defaults are set lets a configured TenantsEndpoint win over both
            // hard-coded URLs; absent keys keep the default.
            this._configuration.Bind(configuration);

            var client = this.CreateHttpClient("CloudTenantService");

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", authorization.AccessToken);

            var response = await client.GetAsync(configuration.TenantsEndpoint, cancellationToken)
                .ConfigureAwait(false);

            // Throws HttpRequestException for any non-2xx status, so callers never receive the
            // body of an error response.
            response.EnsureSuccessStatusCode();

            var result = await response.Content.ReadAsStringAsync()
                .ConfigureAwait(false);

            // The body is deserialized only after a success status code; a JSON null body yields
            // null rather than an empty list.
            return JsonConvert.DeserializeObject<List<Tenant>>(result);
        }
    }
}
