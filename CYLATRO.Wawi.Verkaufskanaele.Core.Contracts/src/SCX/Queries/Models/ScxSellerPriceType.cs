using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Marketplace.Scx.Types.Keys;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Queries.Models;

/// <summary>
/// Represents a price type of an SCX seller.
/// </summary>
public sealed class ScxSellerPriceType {
    /// <summary>
    /// The sales channel ID.
    /// </summary>
    public string SalesChannelId { get; set; } = string.Empty;

    /// <summary>
    /// The channel price type key.
    /// </summary>
    public ScxChannelPriceTypeKey ChannelPriceTypeId { get; set; }

    /// <summary>
    /// The price type key.
    /// </summary>
    public string? PriceTypeId { get; set; }

    /// <summary>
    /// The display name.
    /// </summary>
    public string? DisplayName { get; set; }

    /// <summary>
    /// The description.
    /// </summary>
    public string? Description { get; set; }

    /// <summary>
    /// The Wawi customer group to map.
    /// </summary>
    public KundenGruppeKey? CustomerGroupId { get; set; }
}
