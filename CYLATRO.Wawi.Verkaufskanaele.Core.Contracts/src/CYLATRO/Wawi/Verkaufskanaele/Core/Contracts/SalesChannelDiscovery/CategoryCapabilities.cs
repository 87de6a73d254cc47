namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.SalesChannelDiscovery;

/// <summary>
/// Reports which optional category data is managed by a sales channel.
/// A capability is true when the corresponding REST resource can be loaded.
/// </summary>
public sealed class CategoryCapabilities
{
    /// <summary>
    /// Gets a value indicating whether category descriptions are available.
    /// </summary>
    public bool Descriptions { get; init; }

    /// <summary>
    /// Gets a value indicating whether online shop activation data is available.
    /// </summary>
    public bool OnlineShopActivation { get; init; }
}
