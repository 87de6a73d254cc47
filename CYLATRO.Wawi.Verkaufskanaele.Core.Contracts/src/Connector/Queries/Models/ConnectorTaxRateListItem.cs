namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Connector.Queries.Models;

/// <summary>
/// Represents a tax rate of a connected Pull endpoint.
/// </summary>
public sealed class ConnectorTaxRateListItem
{
    /// <summary>
    /// Gets or sets the rate as exposed by the endpoint.
    /// </summary>
    public decimal Rate { get; set; }

    /// <summary>
    /// Gets or sets the optional country code of the tax rate, normalized by the connector.
    /// </summary>
    public string? CountryCode { get; set; }
}
