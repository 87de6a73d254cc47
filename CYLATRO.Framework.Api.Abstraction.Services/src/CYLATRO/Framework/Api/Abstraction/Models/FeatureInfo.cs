namespace CYLATRO.Framework.Api.Abstraction.Models;

/// <summary>
/// A feature of an API module, as reported to clients.
/// </summary>
public sealed class FeatureInfo
{
    /// <summary>Gets or sets the feature URI.</summary>
    public string Feature { get; set; } = string.Empty;

    /// <summary>Gets or sets the API major version of the feature.</summary>
    public int Version { get; set; }

    /// <summary>Gets or sets the release status (e.g. "Stable").</summary>
    public string Release { get; set; } = string.Empty;

    /// <summary>Gets or sets whether the feature can be used (a handler is registered).</summary>
    public bool IsUsable { get; set; }
}
