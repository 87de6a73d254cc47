using CYLATRO.Framework.CQRS.Commands.Abstractions;
using CYLATRO.Wawi.Marketplace.Scx.Types.Keys;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Commands;

/// <summary>
/// Represents a command to request an SCX seller inventory.
/// </summary>
public sealed class RequestScxSellerInventoryCommand : ICommand<ScxReportKey> {
    /// <summary>
    /// The unique id of the SCX sales channel.
    /// </summary>
    public string SalesChannelId { get; set; }
}
