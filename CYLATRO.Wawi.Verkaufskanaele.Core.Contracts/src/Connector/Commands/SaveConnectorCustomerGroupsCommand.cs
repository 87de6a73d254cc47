using System.Collections.Generic;
using CYLATRO.Framework.CQRS.Commands.Abstractions;
using CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Connector.Commands.Models;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Connector.Commands;

/// <summary>
/// Represents a command to save the selected customer groups of a CYLATRO-Connector account,
/// including the endpoint-group mapping rows and the live default flag push.
/// </summary>
public sealed class SaveConnectorCustomerGroupsCommand : ICommand<SaveConnectorCustomerGroupsResult>
{
    /// <summary>
    /// Gets or sets the composite sales channel identifier of the connector account.
    /// </summary>
    public string SalesChannelId { get; set; } = null!;

    /// <summary>
    /// Gets or sets the selected customer groups including their endpoint-group mappings.
    /// When empty, every assigned mapping row of the account is removed (unassign-all).
    /// </summary>
    public IReadOnlyList<ConnectorCustomerGroupMappingAssignment> CustomerGroups { get; set; } = [];
}
