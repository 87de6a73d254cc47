using CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Queries.Models;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Commands;

/// <summary>
/// Represents a response for refreshing SCX sellers.
/// </summary>
public sealed class RefreshScxSellersResponse {
    /// <summary>
    /// All sellers of the current user/account context.
    /// </summary>
    public required IReadOnlyCollection<ScxSellerListItem> Sellers { get; init; }
}
