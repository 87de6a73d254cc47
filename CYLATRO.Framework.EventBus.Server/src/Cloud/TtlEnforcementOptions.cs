namespace CYLATRO.Framework.EventBus.Server.Cloud;

/// <summary>
/// Options for TTL enforcement service.
/// </summary>
public class TtlEnforcementOptions
{
    /// <summary>
    /// Gets or sets a value indicating whether TTL enforcement is enabled.
    /// </summary>
    public bool Enabled { get; set; }

    /// <summary>
    /// Gets or sets the maximum event age before force-expiry.
    /// </summary>
    public TimeSpan MaxEventAge { get; set; } = TimeSpan.FromHours(24);

    /// <summary>
    /// Gets or sets the maximum number of retries before dead-letter.
    /// </summary>
    public int MaxRetryCount { get; set; } = 3;

    /// <summary>
    /// Gets or sets the interval to check for expired events.
    /// </summary>
    public TimeSpan CheckInterval { get; set; } = TimeSpan.FromMinutes(5);
}
