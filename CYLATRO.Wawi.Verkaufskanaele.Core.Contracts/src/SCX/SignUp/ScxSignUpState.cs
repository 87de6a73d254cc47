using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Rest.Contracts.Models;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.SignUp;

/// <summary>
/// Represents persisted state for a SCX sign-up flow.
/// </summary>
public sealed record ScxSignUpState {
    /// <summary>
    /// One-time sign-up id used for finalization.
    /// </summary>
    public required ScxSignUpId SignUpId { get; init; }

    /// <summary>
    /// CYLATRO-Wawi company key.
    /// </summary>
    public required FirmaKey CompanyId { get; init; }

    /// <summary>
    /// SCX channel value used for sign-up.
    /// </summary>
    public required string Channel { get; init; }

    /// <summary>
    /// Timestamp where sign-up was created.
    /// </summary>
    public required DateTimeOffset CreatedAt { get; init; }

    /// <summary>
    /// Timestamp where sign-up expires.
    /// </summary>
    public required DateTimeOffset ExpiresAt { get; init; }

    /// <summary>
    /// Known sales-channel ids before sign-up finalization.
    /// </summary>
    public required IReadOnlyCollection<SalesChannelId> KnownSalesChannelIds { get; init; }
}
