namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Queries.Models;

/// <summary>
/// Represents an SCX event type info.
/// </summary>
public sealed class ScxEventTypeInfo {
    /// <summary>
    /// Gets or sets the raw integer value of the event type.
    /// </summary>
    public int Value { get; set; }

    /// <summary>
    /// Gets or sets the string key of the event type enum member (e.g. MarketplaceOfferCreated).
    /// </summary>
    public string Key { get; set; } = string.Empty;
}
