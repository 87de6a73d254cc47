using System.Collections.Generic;
using CYLATRO.Framework.CQRS.Queries.Abstractions;
using CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Connector.Queries.Models;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Connector.Queries;

/// <summary>
/// Query to retrieve all registered CYLATRO-Connector accounts.
/// </summary>
public sealed class QueryConnectorAccountsQuery : IQuery<IReadOnlyCollection<ConnectorAccountListItem>>
{
}
