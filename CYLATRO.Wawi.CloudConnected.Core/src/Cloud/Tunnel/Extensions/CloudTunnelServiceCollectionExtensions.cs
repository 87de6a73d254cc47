/*
 * Registers the cloud tunnel and its monitor with the dependency-injection container. Apart from
 * the base connect services, each registration uses a TryAdd form, so a registration made earlier
 * for the same service is kept and not replaced.
 */
using CYLATRO.Cloud.Connect.Extensions;
using CYLATRO.Framework.Cloud.WebSocketProxy;
using CYLATRO.Framework.Cloud.WebSocketProxy.Configuration;
using CYLATRO.Framework.Cloud.WebSocketProxy.Interfaces;
using CYLATRO.Wawi.CloudConnected.Core.ApplicationServices.ServiceMonitoring;
using CYLATRO.Wawi.CloudConnected.Core.ApplicationServices.Tunnel;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices.ServiceMonitoring;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices.Tunnel;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;

namespace CYLATRO.Cloud.Tunnel.Extensions;

public static class CloudTunnelServiceCollectionExtensions
{
    /// <summary>
    /// The cloud tunnel (the service that creates it, its websocket client and the client's one configuration) and
    /// the tunnel's monitor.
    /// </summary>
    public static IServiceCollection AddCylatroCloudTunnelMonitoring(this IServiceCollection services)
    {
        services.AddCloudConnectBase();
        // A singleton: every manager resolved from this container reads this same WebSocketConfig
        // object, so values written into it are seen by each manager created afterwards.
        services.TryAddSingleton<WebSocketConfig>();
        // Transient, so each resolution builds a new manager with its own socket, stop source and
        // receive loop.
        services.TryAddTransient<IWebSocketClientManager, WebSocketClientManager>();
        services.TryAddSingleton<ICloudTunnelService, CloudTunnelService>();
        // TryAddEnumerable adds this monitor next to any other IServiceMonitor registrations and
        // skips only this exact implementation type. A plain TryAdd would be skipped as soon as
        // any monitor was registered.
        services.TryAddEnumerable(ServiceDescriptor.Transient<IServiceMonitor, TunnelServiceMonitor>());
        return services;
    }
}
