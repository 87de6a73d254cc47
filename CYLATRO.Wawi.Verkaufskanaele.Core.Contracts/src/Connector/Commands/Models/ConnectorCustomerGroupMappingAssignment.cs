using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Connector.Commands.Models;

/// <summary>
/// Represents an endpoint-group to WaWi-group mapping assignment to be persisted for a CYLATRO-Connector account.
/// </summary>
public sealed class ConnectorCustomerGroupMappingAssignment
{
    /// <summary>
    /// Gets or sets the endpoint-side identifier of the customer group.
    /// </summary>
    public string EndpointId { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the WaWi-internal customer group id mapped to the endpoint group.
    /// </summary>
    public KundenGruppeKey CustomerGroupId { get; set; }
}
