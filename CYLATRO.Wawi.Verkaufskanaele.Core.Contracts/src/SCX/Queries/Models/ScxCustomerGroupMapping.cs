using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Marketplace.Scx.Types.Keys;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Queries.Models;

/// <summary>
/// Represents an SCX customer group mapping item.
/// </summary>
public sealed class ScxCustomerGroupMapping {
    /// <summary>
    /// The sales channel id.
    /// </summary>
    public string SalesChannelId { get; set; } = string.Empty;

    /// <summary>
    /// The SCX channel price type key.
    /// </summary>
    public ScxChannelPriceTypeKey ChannelPriceTypeId { get; set; }

    /// <summary>
    /// The SCX price type id.
    /// </summary>
    public string? PriceTypeId { get; set; }

    /// <summary>
    /// The CYLATRO-Wawi customer group key.
    /// </summary>
    public KundenGruppeKey? CustomerGroupId { get; set; }
}
