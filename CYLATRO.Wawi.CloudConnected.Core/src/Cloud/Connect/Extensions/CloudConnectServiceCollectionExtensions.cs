using CYLATRO.Framework.Core.OAuth;
using CYLATRO.Mvvm.Threading;
using CYLATRO.Wawi.CloudConnected.Core;
using CYLATRO.Wawi.CloudConnected.Core.ApplicationServices;
using CYLATRO.Wawi.CloudConnected.Core.ApplicationServices.ApiServiceEndpointMonitoring;
using CYLATRO.Wawi.CloudConnected.Core.ApplicationServices.CloudApis;
using CYLATRO.Wawi.CloudConnected.Core.ApplicationServices.IdentityProvider;
using CYLATRO.Wawi.CloudConnected.Core.ApplicationServices.ServiceMonitoring;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices.ApiServiceEndpointMonitoring;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices.CloudApis;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices.IdentityProvider;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices.ServiceMonitoring;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices.Tenants;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.Features;
using CYLATRO.Wawi.FeatureFlags.Core.Contracts.Domain.Models.Migration;
using CYLATRO.Wawi.UserManagement.Core.Contracts.SessionManagement.ApplicationServices;
using CYLATRO.Wawi.UserManagement.Core.SessionManagement;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using AppSettings = System.Configuration.ConfigurationManager;

namespace CYLATRO.Cloud.Connect.Extensions;

/// <summary>
/// The registrations of the cloud connection's services. Each also registers what they share, once: the client's
/// settings as configuration, logging, the HTTP clients and the gateway and environment resolution.
/// </summary>
public static class CloudConnectServiceCollectionExtensions
{
    public static IServiceCollection AddCylatroCloudPairing(this IServiceCollection services)
    {
        services.AddCloudConnectBase();
        services.AddHttpClient(nameof(CloudPairingService));
        services.TryAddTransient<ICloudPairingService, CloudPairingService>();
        return services;
    }

    public static IServiceCollection AddCylatroCloudTenantService(this IServiceCollection services)
    {
        services.AddCloudConnectBase();
        services.AddHttpClient(nameof(CloudTenantService));
        services.TryAddTransient<ICloudTenantService, CloudTenantService>();
        return services;
    }

    /// <summary>
    /// The monitors of the API gateway and the cloud login, and of the Wawi API (over its sessions).
    /// </summary>
    public static IServiceCollection AddCylatroCloudServiceMonitoring(this IServiceCollection services)
    {
        services.AddCloudConnectBase();
        services.TryAddSingleton<IServiceMonitorRegister, ServiceMonitorRegister>();
        services.TryAddEnumerable(ServiceDescriptor.Transient<IServiceMonitor, ApiGatewayServiceMonitor>());
        services.TryAddEnumerable(ServiceDescriptor.Transient<IServiceMonitor, CloudLoginServiceMonitor>());
        services.TryAddSingleton<IApiServiceEndpointMonitorRegister, ApiServiceEndpointMonitorRegister>();
        services.TryAddEnumerable(ServiceDescriptor.Transient<IApiServiceEndpointMonitor, WawiApiServiceEndpointMonitor>());
        services.TryAddSingleton<IUserSessionManagerService, UserSessionManagerService>();
        return services;
    }

    /// <summary>
    /// The cloud sign-in's token (renewed by its flow: machine to machine with CloudConnectedV2, else the user's),
    /// the OAuth services and stores it runs on, and the migration of the CloudConnectedV2 feature (keyed by its name).
    /// </summary>
    public static IServiceCollection AddCylatroCloudOAuthAutoRefresh(this IServiceCollection services)
    {
        services.AddCloudConnectBase();
        services.TryAddSingleton<IOAuthConfigRepo, OAuthConfigRepo>();
        services.TryAddSingleton<IOAuthTokenRepo, OAuthTokenRepo>();
        services.TryAddSingleton<IOAuthService, OAuthService>();
        services.TryAddSingleton<IOAuthMachineToMachineTokenService, OAuthMachineToMachineTokenService>();
        services.TryAddSingleton<IDispatcherService, DispatcherService>();
        services.TryAddSingleton<IIdentityProviderOauthService, IdentityProviderOauthService>();
        services.TryAddKeyedTransient<IFeatureFlagMigration, V2CloudConnectedFeatureMigration>(WawiCloudConnectFeatures.CloudConnectedV2.Name);
        return services;
    }

    internal static void AddCloudConnectBase(this IServiceCollection services)
    {
        // The client's settings (appSettings of the program's configuration file), keys such as
        // "Cloud:Pairing:PairingEndpoint".
        services.TryAddSingleton<IConfigurationRoot>(_ => new ConfigurationBuilder()
            .AddInMemoryCollection(AppSettings.AppSettings.AllKeys
                .Select(key => new KeyValuePair<string, string?>(key, AppSettings.AppSettings[key])))
            .Build());
        services.AddLogging();
        services.AddHttpClient();
        services.TryAddSingleton<IApiGatewayEnvironmentRegistry, ApiGatewayEnvironmentRegistry>();
        services.TryAddSingleton<IApiGatewayDomainService, ApiGatewayDomainService>();
        services.TryAddSingleton<ICloudEnvironmentService, CloudEnvironmentService>();
    }
}
