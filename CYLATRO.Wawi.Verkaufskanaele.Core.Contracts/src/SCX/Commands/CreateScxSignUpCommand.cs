using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.CQRS.Commands.Abstractions;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Commands;

/// <summary>
/// Represents a command to create an SCX sign-up.
/// </summary>
public sealed class CreateScxSignUpCommand : ICommand<CreateScxSignUpResponse> {
    /// <summary>
    /// The CYLATRO-Wawi company key where the sellers should be created.
    /// </summary>
    public required FirmaKey CompanyId { get; init; }

    /// <summary>
    /// The channel identifier for the sign-up.
    /// </summary>
    public required string Channel { get; init; }
}
