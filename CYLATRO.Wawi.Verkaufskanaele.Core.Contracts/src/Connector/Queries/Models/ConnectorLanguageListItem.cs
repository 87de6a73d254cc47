namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Connector.Queries.Models;

/// <summary>
/// Represents a language of a connected Pull endpoint, combining the live data
/// with the current WaWi assignment state.
/// </summary>
public sealed class ConnectorLanguageListItem
{
    /// <summary>
    /// Gets or sets the ISO 639-1 language code.
    /// </summary>
    public string Iso { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the optional German name of the language as exposed by the endpoint.
    /// </summary>
    public string? NameGerman { get; set; }

    /// <summary>
    /// Gets or sets the optional English name of the language as exposed by the endpoint.
    /// </summary>
    public string? NameEnglish { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the language is currently assigned to the sales channel.
    /// </summary>
    public bool IsAssigned { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the language is the default language of the account.
    /// </summary>
    public bool IsDefault { get; set; }
}
