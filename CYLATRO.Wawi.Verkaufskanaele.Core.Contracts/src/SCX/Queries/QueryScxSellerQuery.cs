using CYLATRO.Framework.CQRS.Queries.Abstractions;
using CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Queries.Models;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Queries;

/// <summary>
/// Represents a query to query all SCX sellers.
/// </summary>
public sealed class QueryScxSellerQuery : IQuery<IReadOnlyCollection<ScxSellerListItem>> { }
