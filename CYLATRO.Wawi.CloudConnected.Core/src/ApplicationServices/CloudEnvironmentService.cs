/*
 * Exposes tenant data from the cloud settings and names the cloud environment in use. An empty
 * tenant id is treated as not paired: TenantId is then null and CurrentEnvironment is not
 * computed. The environment is found by passing the production gateway URL through the gateway
 * domain service and classifying the host it resolves to.
 */
using CYLATRO.Wawi.CloudConnected.Core.Contracts;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.Domain.Configuration;

namespace CYLATRO.Wawi.CloudConnected.Core.ApplicationServices;

internal class CloudEnvironmentService : ICloudEnvironmentService
{
    private readonly ICloudSettings _cloudSettings;
    private readonly IApiGatewayDomainService _apiGatewayDomainService;

    public CloudEnvironmentService(ICloudSettings cloudSettings, IApiGatewayDomainService apiGatewayDomainService)
    {
        ArgumentNullException.ThrowIfNull(cloudSettings);
        ArgumentNullException.ThrowIfNull(apiGatewayDomainService);
        
        _cloudSettings = cloudSettings;
        _apiGatewayDomainService = apiGatewayDomainService;
    }
    
    public Guid? TenantId
    {
        get
        {
            if (_cloudSettings.TenantId == Guid.Empty)
                return null;
            
            return _cloudSettings.TenantId;
        }
    }

    public string? TenantSlug => _cloudSettings.TenantSlug;

    public string? CurrentEnvironment
    {
        get
        {
            if(_cloudSettings.TenantId == Guid.Empty)
                return null;
            
            // Going through ResolveUrl makes the result follow the configured domain or the beta
            // flag. For example, with the flag on and no domain configured, the host becomes
            // api.beta.cloud.example, which maps to Beta.
            var resolvedEndpoint = _apiGatewayDomainService.ResolveUrl(new Uri("https://api.cloud.example"));
            var currentEnvironment = _apiGatewayDomainService.GetEnvironmentFromUrl(resolvedEndpoint);
            
            switch (currentEnvironment)
            {
                case CloudEnvironment.Beta:
                    return "Beta";
                case CloudEnvironment.Development:
                    return "Development";
                case CloudEnvironment.Qa:
                    return "Qa";
                case CloudEnvironment.Production:
                    return "Production";
                case CloudEnvironment.Staging:
                    return "Staging";
                case CloudEnvironment.Unknown:
                // A configured domain that is neither registered nor built in resolves to Unknown
                // and therefore to null.
                default:
                    return null;
            }
        }
    }
}
