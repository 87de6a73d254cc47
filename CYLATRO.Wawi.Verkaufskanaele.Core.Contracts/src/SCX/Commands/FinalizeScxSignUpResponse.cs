using CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Queries.Models;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Commands;

/// <summary>
/// Represents a response of finalizing an SCX sign-up.
/// </summary>
public sealed class FinalizeScxSignUpResponse {
    /// <summary>
    /// Indicates whether sign-up was fully completed.
    /// </summary>
    public required bool IsCompleted { get; init; }

    /// <summary>
    /// All imported sellers after refresh.
    /// </summary>
    public required IReadOnlyCollection<ScxSellerListItem> Sellers { get; init; }
}
