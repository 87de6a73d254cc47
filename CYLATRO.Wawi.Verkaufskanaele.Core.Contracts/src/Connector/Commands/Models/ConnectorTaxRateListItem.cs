using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Connector.Commands.Models;

/// <summary>
/// Represents the mirrored tax rate of a CYLATRO-Connector account as reported by the connected endpoint.
/// </summary>
public sealed class ConnectorTaxRateListItem
{
    /// <summary>
    /// Gets or sets the WaWi-internal tax rate id.
    /// </summary>
    public SteuersatzKey TaxRateId { get; set; } = new();

    /// <summary>
    /// Gets or sets the tax rate in percent.
    /// </summary>
    public decimal Rate { get; set; }
}
