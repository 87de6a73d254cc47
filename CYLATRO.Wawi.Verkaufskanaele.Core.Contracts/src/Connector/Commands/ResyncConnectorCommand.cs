using CYLATRO.Framework.CQRS.Commands.Abstractions;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Connector.Commands;

/// <summary>
/// Represents a command to trigger a full resync of a CYLATRO-Connector account.
/// </summary>
public sealed class ResyncConnectorCommand : ICommand
{
    /// <summary>
    /// Gets or sets the composite sales channel identifier of the connector account.
    /// </summary>
    public string SalesChannelId { get; set; } = null!;

    /// <summary>
    /// Gets or sets a value indicating whether the user confirmed the resync.
    /// </summary>
    public bool Confirm { get; set; }
}
