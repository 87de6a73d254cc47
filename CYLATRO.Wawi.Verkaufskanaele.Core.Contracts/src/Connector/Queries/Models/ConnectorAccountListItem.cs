using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Connector.Queries.Models;

/// <summary>
/// Represents a CYLATRO-Connector account as displayed in the account overview.
/// </summary>
public sealed class ConnectorAccountListItem
{
    /// <summary>
    /// Gets or sets the composite sales channel identifier of the connector account.
    /// Used by the client to reference this account.
    /// </summary>
    public string SalesChannelId { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the name of the connector account.
    /// </summary>
    public string? Name { get; set; }

    /// <summary>
    /// Gets or sets the URL of the connector account.
    /// </summary>
    public string? Url { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the connector account is active.
    /// </summary>
    public bool IsActive { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the connector account is locked.
    /// </summary>
    public bool IsLocked { get; set; }

    /// <summary>
    /// Gets or sets the company id associated with the connector account.
    /// </summary>
    public FirmaKey CompanyId { get; set; }
}
