using CYLATRO.Framework.CQRS.Queries.Abstractions;
using CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Connector.Queries.Models;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Connector.Queries;

/// <summary>
/// Query to retrieve a single CYLATRO-Connector account by its sales channel identifier.
/// </summary>
public sealed class GetConnectorAccountByIdQuery : IQuery<ConnectorAccountListItem>
{
    /// <summary>
    /// Gets or sets the composite sales channel identifier of the connector account.
    /// </summary>
    public string SalesChannelId { get; set; } = null!;
}
