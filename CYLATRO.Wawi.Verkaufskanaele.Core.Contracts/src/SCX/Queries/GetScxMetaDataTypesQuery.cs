using CYLATRO.Framework.CQRS.Queries.Abstractions;
using CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Queries.Models;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Queries;

/// <summary>
/// Represents a query to fetch all supported SCX meta data types.
/// </summary>
public sealed class GetScxMetaDataTypesQuery : IQuery<IReadOnlyList<ScxMetaDataTypeInfo>> { }
