/*
 * Creates cloud tunnels. CreateTunnelAsync checks the OAuth token and runs the caller's
 * configurator, then ModifyConfig fills the WebSocketConfig taken from the container, and finally
 * a CloudTunnel is built around the resolved websocket client manager. Without a usable token it
 * returns the shared dummy tunnel instead of throwing. The websocket layer later fetches tokens
 * through GetOAuthTokenAsync, which refreshes expired ones. WebSocketConfig is changed in place,
 * so its registered lifetime decides who sees these changes.
 */
using CYLATRO.Framework.Cloud.WebSocketProxy.Interfaces;
using CYLATRO.Framework.Cloud.WebSocketProxy.Configuration;
using CYLATRO.Shared;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices.IdentityProvider;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices.Tunnel;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices.Tunnel.Configuration;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.Domain.Configuration;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.Domain.Tunnel;
using CYLATRO.Wawi.CloudConnected.Core.Properties;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using System.Reflection;
using System.Runtime.InteropServices;
using CYLATRO.Framework.Core.Tools.Reflection;

namespace CYLATRO.Wawi.CloudConnected.Core.ApplicationServices.Tunnel;

internal class CloudTunnelService : ICloudTunnelService
{
    private const string DefaultDomain = "https://api.tunnel-cloud.example/tunnel/v2/auth";
    /// <summary>
    /// Static, so it is shared by every instance. This class only adds to it, and a repeated
    /// thumbprint is added again.
    /// </summary>
    internal static readonly ICollection<string> CertificateTumbprints = [];
    private readonly IIdentityProviderOauthService _authService;
    private readonly IServiceProvider _serviceProvider;
    private readonly IApiGatewayDomainService _apiGatewayDomainService;
    private readonly ILogger<CloudTunnelService> _logger;
    private readonly IConfiguration _configurationRoot;

    public CloudTunnelService(
        IIdentityProviderOauthService oAuthService, 
        IServiceProvider serviceProvider,
        IApiGatewayDomainService apiGatewayDomainService,
        IConfigurationRoot configurationRoot,
        ILogger<CloudTunnelService> logger)
    {
        ArgumentNullException.ThrowIfNull(oAuthService);
        ArgumentNullException.ThrowIfNull(serviceProvider);
        ArgumentNullException.ThrowIfNull(configurationRoot);
        _authService = oAuthService;
        _serviceProvider = serviceProvider;
        _apiGatewayDomainService = apiGatewayDomainService;
        _logger = logger;
        // Keeps the cloud subsection returned by GetCloudConfigurationRoot rather than the root
        // itself.
        _configurationRoot = configurationRoot.GetCloudConfigurationRoot();
    }

    private void ModifyConfig(ICloudTunnelConfiguration cloudTunnelConfiguration)
    {
        var webSocketConfig = _serviceProvider.GetRequiredService<WebSocketConfig>();
        // Makes sure Properties exists before the Add calls further down.
        webSocketConfig.Properties ??= [];
        webSocketConfig.AuthEndpointUrl = new Uri(DefaultDomain);
        // BypassSsl is true exactly when a thumbprint is set. With WithoutSsl, or no thumbprint at
        // all, it is false.
        webSocketConfig.BypassSsl = !string.IsNullOrWhiteSpace(cloudTunnelConfiguration.CertificateThumbPrint);
        webSocketConfig.AutoReconnect = true;
        webSocketConfig.ProxyBaseUrlCertificateThumbprint = cloudTunnelConfiguration.CertificateThumbPrint;
        webSocketConfig.EnableDebugging = false;
        webSocketConfig.EnableLogging = true;

        // Resolved before binding. It is assigned to ClientId only after binding, so configuration
        // cannot override it.
        var tenantId = ResolveTenantId();
        // Order matters. The hard-coded values above are set first, then the cloud configuration's
        // section is bound, then the caller's section. A later bind wins for every key it
        // contains. Values assigned after the binds, such as Product, ClientId, InstanceId and the
        // token callback, cannot be changed through configuration.
        _configurationRoot.GetSection("CloudTunnel").Bind(webSocketConfig);
        cloudTunnelConfiguration.Configuration.GetSection("CloudTunnel").Bind(webSocketConfig);
        // Runs after both binds, so it works on the final AuthEndpointUrl.
        _apiGatewayDomainService.ResolveUrl(webSocketConfig, c => c.AuthEndpointUrl);
        webSocketConfig.Product = cloudTunnelConfiguration.ApplicationType;
        // The entry assembly can be null, and then the version of this assembly is used instead.
        webSocketConfig.ProductVersion = (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).InformationalVersion().ToString();

        if (cloudTunnelConfiguration.ProxyBaseUri != null)
        {
            // Overrides only when a proxy was given, otherwise the bound value stays.
            webSocketConfig.ProxyBaseUrl = cloudTunnelConfiguration.ProxyBaseUri;
        }

        webSocketConfig.ClientId = tenantId;
        webSocketConfig.GetOAuthToken = GetOAuthTokenAsync;
        // Example fallback: machine HOST with process 4312 gives "HOST_4312".
        webSocketConfig.InstanceId = cloudTunnelConfiguration.InstanceId ?? $"{Environment.MachineName}_{Environment.ProcessId}";
        webSocketConfig.Properties.Add("osVersion", RuntimeInformation.OSDescription);
        webSocketConfig.Properties.Add("osArch", RuntimeInformation.OSArchitecture.ToString());
        webSocketConfig.Properties.Add("isCylatro", EnvironmentHelper.IsCYLATROMachine.ToString());

        if (!string.IsNullOrWhiteSpace(cloudTunnelConfiguration.HttpClientProxyClientName))
        {
            webSocketConfig.HttpClientName = cloudTunnelConfiguration.HttpClientProxyClientName;
        }

        _logger.LogDebug(
            "Cloud tunnel config resolved: TenantId (sent as 'TenantId' header) = {TenantId}, Product = {Product}, InstanceId = {InstanceId}, AuthEndpointUrl = {AuthEndpointUrl}",
            tenantId,
            webSocketConfig.Product,
            webSocketConfig.InstanceId,
            webSocketConfig.AuthEndpointUrl);
    }

    /// <summary>
    /// A failed reload is logged and the cached value is used. An empty tenant id is only warned
    /// about and is still returned.
    /// </summary>
    private Guid ResolveTenantId()
    {
        try
        {
            CloudSettings.Default.Reload();
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex,
                "Failed to reload CloudSettings; falling back to the previously cached TenantId value.");
        }

        var tenantId = CloudSettings.Default.TenantId;

        if (tenantId == Guid.Empty)
        {
            _logger.LogWarning(
                "CloudSettings.Default.TenantId is Guid.Empty while building the cloud tunnel config. " +
                "The tunnel auth request will be sent with an empty TenantId header and is expected to be rejected by the server with 403 Forbidden.");
        }

        return tenantId;
    }

    private async Task<string> GetOAuthTokenAsync(CancellationToken cancellationToken)
    {
        var token = await _authService.GetTokenForConfigAsync(cancellationToken).ConfigureAwait(false);
        // Refreshes only once the token has actually expired, unlike the five-minute margin in
        // CreateTunnelAsync. A refresh that returns null leads to the exception below.
        if (token == null || token.ValidUntil < DateTime.UtcNow)
        {
            token = await _authService.RefreshTokenAsync(cancellationToken).ConfigureAwait(false);
        }

        if (token == null)
        {
            throw new InvalidOperationException("No OAuth token can be Fetch, Relogin pls");
        }

        return token.AccessToken;
    }

    public async Task<ICloudTunnel> CreateTunnelAsync(Func<ICloudTunnelConfiguratorStart, ICloudTunnelConfiguration> configure, CancellationToken cancellationToken = default)
    {
        ArgumentNullException.ThrowIfNull(configure);
        // Without a token the configure callback is never run and the dummy tunnel is returned.
        var authToken = await _authService.GetTokenForConfigAsync(cancellationToken).ConfigureAwait(false);
        if (authToken == null)
        {
            return DummyCloudTunnel.DummyInstance;
        }

        var configurator = new CloudTunnelConfigurator();
        var configuration = configure(configurator);
        if (configuration is null)
        {
            // A configure callback that returns null is treated as an invalid argument.
            throw new ArgumentException("Configuration not Valid", nameof(configure));
        }

        // Example: a token valid until 12:04 checked at 12:00 gives 12:04 < 12:05, so it is
        // refreshed. If the refresh yields null, the dummy tunnel is returned.
        if (authToken.ValidUntil < DateTime.UtcNow.AddMinutes(5))
        {
            authToken = await _authService.RefreshTokenAsync(cancellationToken).ConfigureAwait(false);
            if (authToken == null)
            {
                return DummyCloudTunnel.DummyInstance;
            }
        }

        if (EnvironmentHelper.IsCYLATROMachine)
        {
            _logger.LogInformation("JWT Token to Testing Purpose (Only on CYLATRO Machines):\r\n {AccessToken}", authToken.AccessToken);
        }
        
        if (!string.IsNullOrWhiteSpace(configuration.CertificateThumbPrint))
        {
            CertificateTumbprints.Add(configuration.CertificateThumbPrint);
        }

        // ModifyConfig runs before the client manager is resolved, so a manager that reads
        // WebSocketConfig when it is created sees the filled values.
        ModifyConfig(configuration);

        var wsClient = _serviceProvider.GetRequiredService<IWebSocketClientManager>();
        // The tunnel receives this service's ILogger<CloudTunnelService>, so its entries are
        // logged under this class's category.
        return new CloudTunnel(_serviceProvider, wsClient, _logger);
    }


}
