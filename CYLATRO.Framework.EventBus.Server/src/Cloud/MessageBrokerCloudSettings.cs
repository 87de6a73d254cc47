using CYLATRO.Framework.EventBus.Server.Abstraction.Cloud;

using Microsoft.Extensions.Configuration;

namespace CYLATRO.Framework.EventBus.Server.Cloud;

/// <summary>
/// Represents the settings for a cloud connection.
/// </summary>
internal sealed class MessageBrokerCloudSettings : IMessageBrokerCloudSettings
{
    /// <summary>
    /// Initializes a new instance of the <see cref="MessageBrokerCloudSettings"/> class.
    /// </summary>
    /// <param name="configuration">The configuration section for the cloud settings.</param>
    public MessageBrokerCloudSettings(IConfiguration configuration)
    {
        if (configuration == null)
        {
            throw new ArgumentNullException(nameof(configuration));
        }

        var cloudSettings = configuration.GetSection("CloudSettings");
        // If there is no "CloudSettings" section, every property keeps its default: not connected
        // and all values null.
        if (cloudSettings.Exists())
        {
            // A missing IsCloudConnected value becomes false. A value that cannot be read as a
            // bool makes GetValue throw.
            this.IsCloudConnected = cloudSettings.GetValue<bool>(nameof(this.IsCloudConnected));
            this.Environment      = cloudSettings.GetValue<string>(nameof(this.Environment));
            this.TenantSlug       = cloudSettings.GetValue<string>(nameof(this.TenantSlug));
            this.AzureSubscriptionKey = cloudSettings.GetValue<string>(nameof(this.AzureSubscriptionKey));
            // A TenantId that is missing or not a valid GUID leaves TenantId null instead of
            // throwing.
            if (Guid.TryParse(cloudSettings.GetValue<string>(nameof(this.TenantId)), out var tenantId))
            {
                this.TenantId = tenantId;
            }
        }
    }

    /// <inheritdoc/>
    public Guid? TenantId { get; }

    /// <inheritdoc/>
    public string? TenantSlug { get; }

    /// <inheritdoc/>
    public string? Environment { get; }

    /// <inheritdoc/>
    public string? AzureSubscriptionKey { get; }

    /// <inheritdoc/>
    public bool IsCloudConnected { get; }
}
