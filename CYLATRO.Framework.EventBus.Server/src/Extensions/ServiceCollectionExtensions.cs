/*
 * Wires the message broker server into dependency injection. AddMessageBrokerServer registers
 * metrics, connection context, cloud, routing and authentication services, and it picks the
 * authentication providers by the startup broker mode. AddMessageBrokerSessionManagement adds SQL
 * Server backed session storage and its background service. Nearly all registrations use TryAdd,
 * so a service the caller registered earlier keeps precedence, and calling again does not
 * duplicate those entries.
 */
using CYLATRO.Database;
using CYLATRO.Framework.EventBus.Mqtt.Abstraction.Extensions;
using CYLATRO.Framework.EventBus.Server.Abstraction.Authentication;
using CYLATRO.Framework.EventBus.Server.Abstraction.Context;
using CYLATRO.Framework.EventBus.Server.Abstraction.Cloud;
using CYLATRO.Framework.EventBus.Server.Abstraction.Routing;
using CYLATRO.Framework.EventBus.Server.Abstraction.SessionManagement;
using CYLATRO.Framework.EventBus.Server.Abstraction.Settings;
using CYLATRO.Framework.EventBus.Server.Authentication;
using CYLATRO.Framework.EventBus.Server.Cloud;
using CYLATRO.Framework.EventBus.Server.Context;
using CYLATRO.Framework.EventBus.Server.Observability;
using CYLATRO.Framework.EventBus.Server.Routing;
using CYLATRO.Framework.EventBus.Server.SessionManagement;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;

namespace CYLATRO.Framework.EventBus.Server.Extensions;

/// <summary>
/// Provides <see cref="IServiceCollection"/> extension methods for registering message broker services.
/// </summary>
public static class ServiceCollectionExtensions
{
    /// <summary>
    /// Registers observability, context, routing and authentication services into the service collection.
    /// </summary>
    public static IServiceCollection AddMessageBrokerServer(this IServiceCollection services,
                                                  IConfiguration configuration,
                                                  ApplicationSettings configureAuthentication)
    {
        ArgumentNullException.ThrowIfNull(services);
        ArgumentNullException.ThrowIfNull(configuration);

        // With one instance per container, each metrics class creates its meter once rather than
        // once per use.
        services.TryAddSingleton<AuthenticationMetrics>();
        services.TryAddSingleton<CloudMetrics>();
        services.TryAddSingleton<SessionMetrics>();
        services.TryAddSingleton<RoutingMetrics>();

        // The singleton accessor keeps a single dictionary of contexts for all connections, while
        // its AsyncLocal client id still differs per asynchronous flow.
        services.TryAddSingleton<IMessageBrokerContextAccessor, MessageBrokerContextAccessor>();
        services.TryAddSingleton<IMessageBrokerContextFactory, MessageBrokerContextFactory>();
        services.TryAddSingleton<IMessageBrokerCloudSettings, MessageBrokerCloudSettings>();
        services.TryAddSingleton<IBrokerModeConfiguration, BrokerModeConfiguration>();
        services.TryAddSingleton<ISubscriptionFilterEngine, SubscriptionFilterEngine>();

        // The JwtAuthentication section is bound in both modes, even though only the client branch
        // registers the JWT provider.
        services.Configure<JwtAuthenticationOptions>(configuration.GetSection("JwtAuthentication"));

        // A null StartupOptions makes this comparison false, so missing settings select the
        // host-mode branch. For example, Mode Client registers the username/password and JWT
        // providers, and any other value registers the host-mode provider.
        if (configureAuthentication.StartupOptions?.Mode == BrokerMode.Client)
        {
            services.TryAddSingleton<ISqlCredentialValidator, SqlServerCredentialValidator>();
            // TryAddEnumerable skips only an identical service and implementation pair, so both
            // client providers are kept side by side as IAuthenticationProvider, in this order.
            services.TryAddEnumerable(ServiceDescriptor.Singleton<IAuthenticationProvider,
                                          UsernamePasswordAuthenticationProvider>());
            services.TryAddEnumerable(ServiceDescriptor.Singleton<IAuthenticationProvider, JwtAuthenticationProvider>());
        }
        else
        {
            services.AddMessageBrokerHostModePayloadStorage();
            services.TryAddEnumerable(ServiceDescriptor.Singleton<IAuthenticationProvider,
                                          HostModeAuthenticationProvider>());
        }

        services.TryAddSingleton<IMessageBrokerAuthenticationService, MessageBrokerAuthenticationService>();

        return services;
    }

    /// <summary>
    /// Registers session management services into the service collection.
    /// </summary>
    public static IServiceCollection AddMessageBrokerSessionManagement(this IServiceCollection services)
    {
        ArgumentNullException.ThrowIfNull(services);

        // Each call of the repository works on a connection of its own to SQL Server.
        services.TryAddSingleton<Func<string, IDatabaseConnection>>(_ => connectionString => new DatabaseConnection(new SqlConnection(connectionString), true));
        // It is registered by its concrete type, so consumers request SessionRepository itself
        // rather than an interface.
        services.TryAddSingleton<SessionRepository>();
        services.TryAddSingleton<IMessageBrokerSessionManager, MessageBrokerSessionManager>();

        // Runs MessageBrokerSessionBackgroundService for the lifetime of the host.
        services.AddHostedService<MessageBrokerSessionBackgroundService>();

        return services;
    }
}
