using CYLATRO.Wawi.Rest.Contracts.Models;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Commands;

/// <summary>
/// Represents a response for importing SCX sellers.
/// </summary>
public sealed class ImportScxSellersResponse {
    /// <summary>
    /// Newly created sales channel ids.
    /// </summary>
    public required IReadOnlyList<SalesChannelId> NewSalesChannelIds { get; init; }
}
