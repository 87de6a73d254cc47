using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.CQRS.Commands.Abstractions;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Commands;

/// <summary>
/// Represents a command to refresh SCX sellers.
/// </summary>
public sealed class RefreshScxSellersCommand : ICommand<RefreshScxSellersResponse> {
    /// <summary>
    /// The CYLATRO-Wawi company key where sellers should be updated.
    /// </summary>
    public required FirmaKey CompanyId { get; init; }
}
