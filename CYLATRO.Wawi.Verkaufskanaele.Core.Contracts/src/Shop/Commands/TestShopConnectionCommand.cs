using CYLATRO.Framework.CQRS.Commands.Abstractions;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Shop.Commands;

/// <summary>
/// Tests the connection to the shop a given shop link points at.
///
/// This takes no credentials: they come from the shop link the id names, so the shop link
/// must already exist.
/// </summary>
public sealed class TestShopConnectionCommand : ICommand<TestShopConnectionResult>
{
    /// <summary>
    /// The salesChannelId of the shop link to test.
    /// </summary>
    public string SalesChannelId { get; set; }
}
