/*
 * Adds the cloud settings to dependency injection and adds the settings-based tenant id provider
 * as one of the tenant id sources.
 */
using CYLATRO.Cloud.Abstractions;
using CYLATRO.Cloud.Abstractions.ApplicationServices.Tenants;
using CYLATRO.Wawi.CloudConnected.Core.ApplicationServices.Tenants;
using CYLATRO.Wawi.CloudConnected.Core.Contracts;
using CYLATRO.Wawi.CloudConnected.Core.Properties;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;

namespace CYLATRO.Wawi.CloudConnected.Core.Extensions;

public static class WawiCloudSettingsServiceCollectionExtensions
{
    public static IServiceCollection AddWawiCloudSettings(this IServiceCollection services)
    {
        ArgumentNullException.ThrowIfNull(services);

        // TryAdd keeps any IPersistedCloudSettings registered earlier. Otherwise the shared
        // CloudSettings.Default instance is used.
        services.TryAddSingleton<IPersistedCloudSettings>(_ => CloudSettings.Default);
        // ICloudSettings resolves to the same object as IPersistedCloudSettings, not a second
        // instance.
        services.TryAddSingleton<ICloudSettings>(serviceProvider => serviceProvider.GetRequiredService<IPersistedCloudSettings>());
        // TryAddEnumerable keeps other ICloudTenantIdSource registrations and adds this
        // implementation only once, even across repeated calls.
        services.TryAddEnumerable(ServiceDescriptor.Singleton<ICloudTenantIdSource, WawiCloudSettingsTenantIdProvider>());

        return services;
    }
}
