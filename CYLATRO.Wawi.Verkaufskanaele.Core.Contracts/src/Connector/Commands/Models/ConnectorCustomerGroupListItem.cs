using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Connector.Commands.Models;

/// <summary>
/// Represents an assigned customer group of a CYLATRO-Connector account, including its
/// endpoint-group mapping and the default flag state.
/// </summary>
public sealed class ConnectorCustomerGroupListItem
{
    /// <summary>
    /// Gets or sets the endpoint-side identifier of the customer group.
    /// </summary>
    public string EndpointId { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the customer group name resolved from the endpoint catalog. Null when the
    /// stored endpoint id is no longer present in the catalog (stale).
    /// </summary>
    public string? EndpointName { get; set; }

    /// <summary>
    /// Gets or sets the WaWi-internal customer group id mapped to the endpoint group.
    /// </summary>
    public KundenGruppeKey CustomerGroupId { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the endpoint marks this customer group as the
    /// default (mirrors the stored <c>customerGroupMapping.isDefault</c>).
    /// </summary>
    public bool IsDefault { get; set; }
}
