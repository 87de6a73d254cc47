using CYLATRO.Framework.CQRS.Commands.Abstractions;
using CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Commands.Models;
using CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Queries.Models;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Commands;

/// <summary>
/// Represents a command to update SCX seller shipping rule mappings.
/// </summary>
public sealed class SetScxSellerShippingRuleMappingsCommand : ICommand<IReadOnlyList<ScxShippingRuleMapping>> {
    /// <summary>
    /// The unique id of the SCX sales channel.
    /// </summary>
    public string SalesChannelId { get; set; }

    /// <summary>
    /// The mappings list.
    /// Leave empty to remove all mappings.
    /// </summary>
    public IReadOnlyList<ScxShippingRuleMappingAssignment> Mappings { get; set; } = [];
}
