using System.Collections.Generic;
using CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Connector.Commands.Models;
using CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Connector.Enums;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Connector.Commands;

/// <summary>
/// Represents the result of saving the customer groups of a connector account, containing the
/// persisted assignment state and a tri-state indicator whether the live default-flag push succeeded.
/// </summary>
public sealed class SaveConnectorCustomerGroupsResult
{
    /// <summary>
    /// Gets or sets the persisted customer groups of the account after the save.
    /// </summary>
    public IReadOnlyList<ConnectorCustomerGroupListItem> CustomerGroups { get; set; } = [];

    /// <summary>
    /// Gets or sets the outcome of the live default-flag push to the connected shop.
    /// </summary>
    public ConnectorLiveSyncStatus LiveSyncStatus { get; set; }

    /// <summary>
    /// Gets or sets the error details. Only populated when <see cref="LiveSyncStatus"/> is
    /// <see cref="ConnectorLiveSyncStatus.Failed"/>.
    /// </summary>
    public ConnectorLiveSyncError LiveSyncError { get; set; } = new();
}
