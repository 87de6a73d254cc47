using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Queries.Models;

/// <summary>
/// Represents a shipping rule of an SCX seller.
/// </summary>
public sealed class ScxSellerShippingRule {
    /// <summary>
    /// The shipping rule id.
    /// </summary>
    public ShippingRuleKey? ShippingRuleId { get; set; }

    /// <summary>
    /// The sales channel ID.
    /// </summary>
    public string? SalesChannelId { get; set; }

    /// <summary>
    /// The carrier id.
    /// </summary>
    public string CarrierId { get; set; } = string.Empty;

    /// <summary>
    /// The display name of the rule.
    /// </summary>
    public string? DisplayName { get; set; }

    /// <summary>
    /// The shipping method id.
    /// </summary>
    public VersandartKey? ShippingMethodId { get; set; }

    /// <summary>
    /// The custom carrier id.
    /// </summary>
    public string? CustomCarrierId { get; set; }
}
