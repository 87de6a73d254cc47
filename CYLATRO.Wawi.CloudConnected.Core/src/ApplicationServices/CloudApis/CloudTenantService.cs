/*
 * Fetches the tenants visible to an authorized user from the cloud tenants endpoint. Each call
 * builds the endpoint from a built-in default, lets the "Tenants" configuration section override
 * it, then lets the API gateway service resolve the final URL before sending an authenticated GET
 * request and deserializing the JSON array.
 */
using CYLATRO.Framework.Core.Http;
using CYLATRO.Framework.Core.OAuth;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices.Tenants;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.Domain.Configuration;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.Domain.Models;
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;

namespace CYLATRO.Wawi.CloudConnected.Core.ApplicationServices.CloudApis;

internal class CloudTenantService : ICloudTenantService
{
    private readonly IApiGatewayDomainService _apiGatewayDomainService;
    private readonly IConfigurationSection _configuration;

    public CloudTenantService(
        IConfigurationRoot configurationRoot,
        IApiGatewayDomainService apiGatewayDomainService)
    {
        ArgumentNullException.ThrowIfNull(configurationRoot);
        ArgumentNullException.ThrowIfNull(apiGatewayDomainService);

        _apiGatewayDomainService = apiGatewayDomainService;
        _configuration = configurationRoot.GetCloudConfigurationRoot().GetSection("Tenants");
    }

    public async Task<List<Tenant>> GetTenantsAsync(
        IOAuthAuthorization authorization,
        CancellationToken cancellationToken = default)
    {
        authorization.ArgumentNotNull(nameof(authorization));

        // The default is set before binding, so it stays in place only when the configuration
        // section supplies no TenantsEndpoint value.
        var config = new TenantConfiguration
        {
            TenantsEndpoint = new Uri("https://api.erp-platform.example/account/tenants")
        };

        // Binding runs on every call, so configuration changes are picked up by the next request
        // without recreating the service.
        _configuration.Bind(config);

        _apiGatewayDomainService.ResolveUrl(config, x => x.TenantsEndpoint);

        var httpClient = this.CreateHttpClient(nameof(CloudTenantService));
        // The caller's access token goes out as a Bearer header; a token missing or expired here
        // only shows up as a failed response from the endpoint.
        httpClient.DefaultRequestHeaders.Authorization =
            new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", authorization.AccessToken);

        var response = await httpClient.GetAsync(config.TenantsEndpoint, cancellationToken)
            .ConfigureAwait(false);
        // Any non-success status, including 401 or 403, throws instead of returning an empty list.
        response.EnsureSuccessStatusCode();

        var responseString = await response.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
        // A null deserialisation result becomes an empty list.
        return JsonConvert.DeserializeObject<List<Tenant>>(responseString) ?? [];
    }
}
