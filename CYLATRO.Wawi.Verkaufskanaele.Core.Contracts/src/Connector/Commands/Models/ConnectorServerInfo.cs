namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Connector.Commands.Models;

/// <summary>
/// Represents the handshake information provided by the connected WAWI-API endpoint
/// during connector account creation.
/// </summary>
public sealed class ConnectorServerInfo
{
    /// <summary>
    /// Gets or sets the name of the connected shop platform.
    /// </summary>
    public string? PlatformName { get; set; }

    /// <summary>
    /// Gets or sets the version of the connected shop platform.
    /// </summary>
    public string? PlatformVersion { get; set; }

    /// <summary>
    /// Gets or sets the version of the WAWI-API protocol implemented by the endpoint.
    /// </summary>
    public string? ProtocolVersion { get; set; }

    /// <summary>
    /// Gets or sets the version of the connected WAWI-API endpoint plugin.
    /// </summary>
    public string? EndpointVersion { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the connected endpoint only supports the legacy
    /// CYLATRO-Connector-API (1.x) and therefore requires the legacy connector implementation.
    /// </summary>
    public bool IsOldConnector { get; set; }
}
