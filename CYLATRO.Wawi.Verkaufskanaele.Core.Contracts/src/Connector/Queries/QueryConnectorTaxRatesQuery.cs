using System.Collections.Generic;
using CYLATRO.Framework.CQRS.Queries.Abstractions;
using CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Connector.Queries.Models;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Connector.Queries;

/// <summary>
/// Query to retrieve the selectable tax rates of a connected Pull endpoint.
/// </summary>
public sealed class QueryConnectorTaxRatesQuery : IQuery<IReadOnlyCollection<ConnectorTaxRateListItem>>
{
    /// <summary>
    /// Gets or sets the composite sales channel identifier. When set, the accessible tax-rate
    /// <c>endpointId</c>s are mapped to the corresponding WaWi-internal tax rate ids via the
    /// stored category mapping. Diagnostic tax rates are always included.
    /// </summary>
    public string? SalesChannelId { get; set; }
}
