using CYLATRO.Framework.CQRS.Queries.Abstractions;
using CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Queries.Models;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Queries;

/// <summary>
/// Represents a query to fetch all supported SCX event types.
/// </summary>
public sealed class GetScxEventTypesQuery : IQuery<IReadOnlyList<ScxEventTypeInfo>> { }
