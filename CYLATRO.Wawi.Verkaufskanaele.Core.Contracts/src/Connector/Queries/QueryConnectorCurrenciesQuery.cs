using System.Collections.Generic;
using CYLATRO.Framework.CQRS.Queries.Abstractions;
using CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Connector.Queries.Models;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Connector.Queries;

/// <summary>
/// Query to retrieve all registered currencies of a connected Pull endpoint,
/// optionally enriched with the current WaWi assignment state.
/// </summary>
public sealed class QueryConnectorCurrenciesQuery : IQuery<IReadOnlyCollection<ConnectorCurrencyListItem>>
{
    /// <summary>
    /// Gets or sets the composite sales channel identifier of the connector account.
    /// When <c>null</c> or empty, only the live Pull data is returned without the WaWi assignment state.
    /// </summary>
    public string? SalesChannelId { get; set; }
}
