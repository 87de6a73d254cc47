using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.CQRS.Commands.Abstractions;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Commands;

/// <summary>
/// Represents a command to import SCX sellers.
/// </summary>
public sealed class ImportScxSellersCommand : ICommand<ImportScxSellersResponse> {
    /// <summary>
    /// The CYLATRO-Wawi company key where sellers should be imported.
    /// </summary>
    public required FirmaKey CompanyId { get; init; }
}
