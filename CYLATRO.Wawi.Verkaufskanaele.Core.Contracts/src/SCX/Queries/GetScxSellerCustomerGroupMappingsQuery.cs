using CYLATRO.Framework.CQRS.Queries.Abstractions;
using CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Queries.Models;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Queries;

/// <summary>
/// Represents a query to fetch all customer group mappings for an SCX seller.
/// </summary>
public sealed class GetScxSellerCustomerGroupMappingsQuery : IQuery<IReadOnlyList<ScxCustomerGroupMapping>> {
    /// <summary>
    /// The unique id of the SCX sales channel.
    /// </summary>
    public string SalesChannelId { get; set; }
}
