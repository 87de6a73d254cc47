/*
 * Supplies the tunnel's logger factory and prefers one given in the tunnel configuration.
 * Otherwise it caches a process-wide factory in static fields. That factory is built without
 * settings and rebuilt once an IConfigurationRoot becomes resolvable from the DI container, so
 * later calls honour the Logging section.
 */
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices.Tunnel.Configuration;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;

namespace CYLATRO.Wawi.CloudConnected.Core.ApplicationServices.Tunnel
{
    /// <summary>
    ///     Erstellt einen CloudConnect LoggerFactory.
    /// </summary>
    internal static class TunnelLoggingFactory
    {
        private static ILoggerFactory _factory;
        private static bool _withConfiguration;

        /// <summary>
        ///     Erstellt einen LoggerFactory
        /// </summary>
        public static ILoggerFactory GetFactory(ICloudTunnelConfiguration configuration)
        {
            configuration.ArgumentNotNull(nameof(configuration));

            if (configuration.LoggerFactory != null) return configuration.LoggerFactory;

            var reCreate = false;
            IConfigurationRoot configurationRoot = null;

            // Once configuration is found, the container is not queried again, so the rebuild
            // happens at most once.
            if (!_withConfiguration &&
                DiContainer.Instance.TryGetInstance<IConfigurationRoot>(out configurationRoot)
            )
            {
                reCreate = true;
                _withConfiguration = true;
            }

            if (_factory != null &&
                !reCreate)
                return _factory;

            _factory = LoggerFactory.Create(builder =>
            {
                // Without a configuration root, no Logging section is applied and the providers
                // keep their own defaults.
                if (configurationRoot != null) builder.AddConfiguration(configurationRoot.GetSection("Logging"));
                builder.AddConsole();
                builder.AddDebug();
                builder.AddEventSourceLogger();
                builder.AddLog4Net();
            });

            return _factory;
        }
    }
}
