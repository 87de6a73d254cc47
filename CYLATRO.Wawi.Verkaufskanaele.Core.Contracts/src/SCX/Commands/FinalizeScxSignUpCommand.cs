using CYLATRO.Framework.CQRS.Commands.Abstractions;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Commands;

/// <summary>
/// Represents a command to finalize an SCX sign-up.
/// </summary>
public sealed class FinalizeScxSignUpCommand : ICommand<FinalizeScxSignUpResponse> {
    /// <summary>
    /// The unique one-time sign-up id.
    /// </summary>
    public required string SignUpId { get; init; }
}
