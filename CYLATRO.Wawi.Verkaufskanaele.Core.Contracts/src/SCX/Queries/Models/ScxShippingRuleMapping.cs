using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Queries.Models;

/// <summary>
/// Represents an SCX shipping rule mapping item.
/// </summary>
public sealed class ScxShippingRuleMapping {
    /// <summary>
    /// The sales channel id.
    /// </summary>
    public string SalesChannelId { get; set; } = string.Empty;

    /// <summary>
    /// The shipping method key.
    /// </summary>
    public VersandartKey? ShippingMethodId { get; set; }

    /// <summary>
    /// The shipping rule key.
    /// </summary>
    public ShippingRuleKey? ShippingRuleId { get; set; }

    /// <summary>
    /// The optional carrier identifier profile.
    /// </summary>
    public string? CarrierId { get; set; }

    /// <summary>
    /// The optional custom carrier identifier profile.
    /// </summary>
    public string? CustomCarrierId { get; set; }
}
