namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.SalesChannelDiscovery;

/// <summary>
/// Reports which optional item data is managed by a sales channel.
/// A capability is true when the corresponding REST resource can be loaded.
/// </summary>
public sealed class ItemCapabilities
{
    /// <summary>
    /// Gets a value indicating whether item descriptions are available.
    /// </summary>
    public bool Descriptions { get; init; }

    /// <summary>
    /// Gets a value indicating whether online shop activation data is available.
    /// </summary>
    public bool OnlineShopActivation { get; init; }

    /// <summary>
    /// Gets a value indicating whether item prices are available.
    /// </summary>
    public bool Prices { get; init; }

    /// <summary>
    /// Gets a value indicating whether special prices are available.
    /// </summary>
    public bool SpecialPrices { get; init; }

    /// <summary>
    /// Gets a value indicating whether item images are available.
    /// </summary>
    public bool Images { get; init; }
}
