using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Commands.Models;

/// <summary>
/// Represents an SCX shipping rule mapping item.
/// </summary>
public sealed class ScxShippingRuleMappingAssignment {
    /// <summary>
    /// The shipping method key.
    /// </summary>
    public VersandartKey? ShippingMethodId { get; set; }

    /// <summary>
    /// The optional shipping rule key.
    /// </summary>
    public ShippingRuleKey? ShippingRuleId { get; set; }

    /// <summary>
    /// The optional custom carrier identifier profile.
    /// </summary>
    public string? CustomCarrierId { get; set; }
}
