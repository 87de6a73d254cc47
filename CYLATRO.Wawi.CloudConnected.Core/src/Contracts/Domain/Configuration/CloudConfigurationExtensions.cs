using Microsoft.Extensions.Configuration;

namespace CYLATRO.Wawi.CloudConnected.Core.Contracts.Domain.Configuration;

public static class CloudConfigurationExtensions
{
    /// <summary>
    /// The section "Cloud" that holds the cloud connection's settings.
    /// </summary>
    public static IConfiguration GetCloudConfigurationRoot(this IConfigurationRoot configurationRoot)
    {
        return configurationRoot.GetSection("Cloud");
    }

    /// <summary>
    /// Fills the configuration object's properties from the values of <paramref name="configuration" />.
    /// </summary>
    public static void BindConfig<T>(this IConfiguration configuration, T config) where T : class
    {
        configuration.Bind(config);
    }
}
