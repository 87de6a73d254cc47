using CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Connector.Enums;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Connector.Queries.Models;

/// <summary>
/// Represents a currency of a connected Pull endpoint, combining the live data
/// with the current WaWi assignment state.
/// </summary>
public sealed class ConnectorCurrencyListItem
{
    /// <summary>
    /// Gets or sets the ISO 4217 currency code, normalized by the connector.
    /// </summary>
    public string CurrencyCode { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the source the ISO code was resolved from.
    /// </summary>
    public CurrencyCodeSource CodeSource { get; set; }

    /// <summary>
    /// Gets or sets the optional currency name as exposed by the endpoint.
    /// </summary>
    public string? Name { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the currency is currently assigned.
    /// </summary>
    public bool IsAssigned { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the currency is the default currency of the account.
    /// </summary>
    public bool IsDefault { get; set; }
}
