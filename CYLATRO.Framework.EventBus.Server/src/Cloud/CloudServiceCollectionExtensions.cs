using System;
using System.IO;
using System.Reflection;
using CloudNative.CloudEvents;
using CloudNative.CloudEvents.SystemTextJson;
using CYLATRO.Framework.EventBus.Server.Abstraction.Cloud;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;

namespace CYLATRO.Framework.EventBus.Server.Cloud
{
    /// <summary>
    /// Extension methods for registering cloud connector services.
    /// </summary>
    public static class CloudServiceCollectionExtensions
    {
        /// <summary>
        /// Registers <see cref="ICloudConnector"/>, <see cref="IOutboundQueue"/>, and
        /// <see cref="IDeadLetterQueue"/> with their implementations, and binds
        /// <see cref="CloudConnectorOptions"/> from the <c>CloudConnector</c> configuration section.
        /// </summary>
        /// <param name="services">The service collection to add registrations to.</param>
        /// <param name="configuration">The application configuration providing cloud connector settings.</param>
        /// <returns>The service collection for chaining.</returns>
        public static IServiceCollection AddCloudServices(
            this IServiceCollection services,
            IConfiguration configuration)
        {
            if (services == null)
            {
                throw new ArgumentNullException(nameof(services));
            }
            if (configuration == null)
            {
                throw new ArgumentNullException(nameof(configuration));
            }

            // The factory runs on first resolution, so the storage folder is read then, not at
            // registration; ActivatorUtilities fills the other constructor arguments from the
            // container and passes the folder as an extra argument.
            services.AddSingleton<IOutboundQueue>(sp =>
            {
                string storageDir = GetOutboundStorageDirectory(configuration);
                return ActivatorUtilities.CreateInstance<OutboundQueue>(sp, storageDir);
            });

            // Separate singleton with its own folder, so failed deliveries never share storage
            // with pending outbound items.
            services.AddSingleton<IDeadLetterQueue>(sp =>
            {
                string storageDir = GetDeadLetterStorageDirectory(configuration);
                return ActivatorUtilities.CreateInstance<DeadLetterQueue>(sp, storageDir);
            });

            // Options bind lazily on first access; a missing CloudConnector section leaves every
            // property at its default, such as endpoint localhost and port 1883.
            services.Configure<CloudConnectorOptions>(configuration.GetSection("CloudConnector"));

            // The connector encodes the events it forwards in the JSON event format, unless the host
            // registered another formatter first.
            services.TryAddSingleton<CloudEventFormatter>(new JsonEventFormatter());
            services.AddSingleton<ICloudConnector, CloudConnector>();

            // The expiry job gets its own section, independent of the connector options above.
            services.Configure<TtlEnforcementOptions>(configuration.GetSection("TtlEnforcement"));
            services.AddHostedService<TtlEnforcementService>();

            return services;
        }

        /// <summary>
        /// Resolves the outbound queue storage directory from configuration,
        /// falling back to the platform-appropriate shared data location.
        /// </summary>
        private static string GetOutboundStorageDirectory(IConfiguration configuration)
        {
            string? configured = configuration.GetValue<string>("OutboundQueue:StorageDirectory");

            // Empty or whitespace values fall through to the default location instead of being
            // used as a path.
            if (!string.IsNullOrWhiteSpace(configured))
            {
                return configured;
            }

            // Fallback: platform-standard shared data directory (Windows ProgramData / Unix /var/lib)
            string instanceName = configuration.GetValue<string>("InstanceName") ?? "default";
            // May be null when no managed entry assembly exists, as under some test hosts; the
            // fixed names below then apply.
            Assembly? entryAssembly = Assembly.GetEntryAssembly();
            string company = entryAssembly?.GetCustomAttribute<AssemblyCompanyAttribute>()?.Company
                             ?? "CYLATRO-Software";
            string product = entryAssembly?.GetCustomAttribute<AssemblyProductAttribute>()?.Product
                             ?? "CYLATRO.MessageBroker";

            // Both branches give the same layout, company/product/instance/outbound, under a
            // different root.
            if (OperatingSystem.IsWindows())
            {
                string commonAppData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

                return Path.Combine(commonAppData, company, product, instanceName, "outbound");
            }

            // With no InstanceName setting, a Unix default is
            // /var/lib/CYLATRO-Software/CYLATRO.MessageBroker/default/outbound when the
            // attributes are absent.
            return Path.Combine("/var", "lib", company, product, instanceName, "outbound");
        }

        /// <summary>
        /// Resolves the dead-letter queue storage directory from configuration,
        /// falling back to the platform-appropriate shared data location.
        /// </summary>
        private static string GetDeadLetterStorageDirectory(IConfiguration configuration)
        {
            string? configured = configuration.GetValue<string>("DeadLetterQueue:StorageDirectory");

            if (!string.IsNullOrWhiteSpace(configured))
            {
                return configured;
            }

            // Fallback: platform-standard shared data directory (Windows ProgramData / Unix /var/lib)
            string instanceName = configuration.GetValue<string>("InstanceName") ?? "default";
            Assembly? entryAssembly = Assembly.GetEntryAssembly();
            string company = entryAssembly?.GetCustomAttribute<AssemblyCompanyAttribute>()?.Company
                             ?? "CYLATRO-Software";
            string product = entryAssembly?.GetCustomAttribute<AssemblyProductAttribute>()?.Product
                             ?? "CYLATRO.MessageBroker";

            if (OperatingSystem.IsWindows())
            {
                string commonAppData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

                return Path.Combine(commonAppData, company, product, instanceName, "deadletter");
            }

            // Mirrors the outbound path except for the last segment, so both queues of one
            // instance sit side by side.
            return Path.Combine("/var", "lib", company, product, instanceName, "deadletter");
        }
    }
}
