using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Shared.Patterns.Maybe;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Commands.Models;

/// <summary>
/// Represents patchable account settings to update.
/// </summary>
public sealed class UpdateScxSellerAccountSettings {
    /// <summary>
    /// Account name.
    /// </summary>
    public May<string> AccountName { get; set; }

    /// <summary>
    /// Company id for reading/storing seller data.
    /// </summary>
    public May<FirmaKey> CompanyId { get; set; }

    /// <summary>
    /// Default return warehouse id.
    /// </summary>
    public May<WarenlagerKey> ReturnWarehouseId { get; set; }

    /// <summary>
    /// Indicates whether account is locked.
    /// </summary>
    public May<bool> IsLocked { get; set; }
}
