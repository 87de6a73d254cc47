using CYLATRO.Framework.CQRS.Commands.Abstractions;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Connector.Commands;

/// <summary>
/// Represents a command to refresh the mirrored data of an existing CYLATRO-Connector account.
/// </summary>
public sealed class RefreshConnectorCommand : ICommand<ConnectorResult>
{
    /// <summary>
    /// Gets or sets the composite sales channel identifier of the connector account.
    /// </summary>
    public required string SalesChannelId { get; set; }
}
