using CYLATRO.Framework.CQRS.Commands.Abstractions;
using CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Commands.Models;
using CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Queries.Models;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Commands;

/// <summary>
/// Represents a command to update SCX seller customer group mappings.
/// </summary>
public sealed class SetScxSellerCustomerGroupMappingsCommand : ICommand<IReadOnlyList<ScxCustomerGroupMapping>> {
    /// <summary>
    /// The unique id of the SCX sales channel.
    /// </summary>
    public string SalesChannelId { get; set; }

    /// <summary>
    /// The mapping list.
    /// Leave empty to remove all mappings.
    /// </summary>
    public IReadOnlyList<ScxCustomerGroupMappingAssignment> Mappings { get; set; } = [];
}
