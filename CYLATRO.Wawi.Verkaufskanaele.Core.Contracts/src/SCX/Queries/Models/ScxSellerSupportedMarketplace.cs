using CYLATRO.Wawi.Marketplace.Scx.Types.Keys;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Queries.Models;

/// <summary>
/// Represents a supported marketplace of an SCX seller.
/// </summary>
public sealed class ScxSellerSupportedMarketplace {
    /// <summary>
    /// the ISO code of the marketplace.
    /// </summary>
    public string Iso { get; set; } = string.Empty;

    /// <summary>
    /// The display name.
    /// </summary>
    public string Name { get; set; } = string.Empty;

    /// <summary>
    /// The channel id.
    /// </summary>
    public ScxChannelKey ChannelId { get; set; }

    /// <summary>
    /// The sort value.
    /// </summary>
    public byte Sort { get; set; }
}
