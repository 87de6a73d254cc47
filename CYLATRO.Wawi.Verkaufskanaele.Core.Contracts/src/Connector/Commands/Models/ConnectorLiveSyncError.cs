namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Connector.Commands.Models;

/// <summary>
/// Represents an error occurred while pushing data to the connected CYLATRO-Wawi-API endpoint.
/// </summary>
public sealed class ConnectorLiveSyncError
{
    /// <summary>
    /// Gets or sets the error code, if the endpoint provided one.
    /// </summary>
    public string? Code { get; set; }

    /// <summary>
    /// Gets or sets the human readable error message, if available.
    /// </summary>
    public string? Message { get; set; }
}
