namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Commands;

/// <summary>
/// Represents a response for creating an SCX sign-up.
/// </summary>
public sealed class CreateScxSignUpResponse {
    /// <summary>
    /// The unique id of the generated sign-up.
    /// </summary>
    public required string SignUpId { get; init; }

    /// <summary>
    /// The sign-up URL users should open.
    /// </summary>
    public required string SignUpUrl { get; init; }

    /// <summary>
    /// The timestamp where this sign-up expires.
    /// </summary>
    public required DateTimeOffset ExpiresAt { get; init; }
}
