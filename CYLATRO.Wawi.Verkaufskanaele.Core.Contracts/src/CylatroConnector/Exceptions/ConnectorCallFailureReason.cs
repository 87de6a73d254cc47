namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.CylatroConnector.Exceptions;

/// <summary>
/// Reason codes for <see cref="CylatroConnectorCallFailedException"/>. Drives the user-facing
/// titles, descriptions and resolutions in
/// <c>CYLATRO.Wawi.Verkaufskanaele.Core/Error/Catalog/ConnectorErrorRegistration.cs</c>.
/// </summary>
public enum ConnectorCallFailureReason
{
    /// <summary>The selected connector has no connection settings to interpret.</summary>
    NotConfigured = 2,
    /// <summary>The connector replied with "Connection denied" — credentials wrong.</summary>
    AuthenticationFailed = 3,
    /// <summary>The connector endpoint could not be reached (network / DNS / refused).</summary>
    ConnectionFailed = 4,
    /// <summary>The connector returned a non-zero error code or a malformed connector-side response.</summary>
    ProtocolError = 5,
    /// <summary>The connector rejected the request because the WaWi-side global data is invalid (missing language/country/currency/taxcalculationtype). The user fixes the local Verkaufsporfil data, not the Connector.</summary>
    InvalidGlobalData = 6,
    /// <summary>The surrounding WaWi/Briefcase operation was canceled before the connector call completed.</summary>
    Canceled = 8
}
