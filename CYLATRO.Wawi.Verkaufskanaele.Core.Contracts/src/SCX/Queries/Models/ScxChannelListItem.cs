using CYLATRO.Wawi.Marketplace.Scx.SellerApi.Types.Contracts.Enums;
using CYLATRO.Wawi.Marketplace.Scx.Types.Keys;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Queries.Models;

/// <summary>
/// Represents an SCX channel list item.
/// </summary>
public sealed class ScxChannelListItem {
    /// <summary>
    /// The SCX channel key.
    /// </summary>
    public ScxChannelKey Id { get; set; }

    /// <summary>
    /// The SCX channel identifier.
    /// </summary>
    public string Channel { get; set; } = string.Empty;

    /// <summary>
    /// The display name of the channel.
    /// </summary>
    public string DisplayName { get; set; } = string.Empty;

    /// <summary>
    /// The ISO 4217 code of the currency for all prices.
    /// </summary>
    public string Currency { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets whether the channel supports product variations (Attributes).
    /// </summary>
    public bool IsVariationsSupported { get; set; }

    /// <summary>
    /// Gets or sets whether the channel supports stock control (in percent or in amount of units).
    /// </summary>
    public bool IsRemainingQuantitySupported { get; set; }

    /// <summary>
    /// Gets or sets whether HBW-prices are supported.
    /// </summary>
    public bool IsQuantityPriceSupported { get; set; }

    /// <summary>
    /// Gets or sets whether the channel supports price updates.
    /// </summary>
    public bool IsPriceUpdatesSupported { get; set; }

    /// <summary>
    /// Gets or sets whether tracking information is going to be transmitted.
    /// </summary>
    public bool IsReturnTrackingRequired { get; set; }

    /// <summary>
    /// Gets or sets whether combining an order is possible.
    /// </summary>
    public bool IsAllowCombineOrders { get; set; }

    /// <summary>
    /// Gets or sets the type of transferring invoice files.
    /// </summary>
    public ScxInvoiceDocumentTransferType InvoiceDocumentTransfer { get; set; }

    /// <summary>
    /// Gets or sets the parent id of the channel.
    /// </summary>
    public ScxChannelKey? ParentChannelId { get; set; }

    /// <summary>
    /// Gets or sets the description of the channel.
    /// </summary>
    public string? Description { get; set; }

    /// <summary>
    /// Gets or sets the logo of the channel.
    /// </summary>
    public string? Logo { get; set; }

    /// <summary>
    /// Gets or sets the group of the channel.
    /// </summary>
    public string? Group { get; set; }

    /// <summary>
    /// Gets or sets the support contact of the channel.
    /// </summary>
    public string? SupportContact { get; set; }

    /// <summary>
    /// Gets or sets the vendor of the channel.
    /// </summary>
    public string? Vendor { get; set; }

    /// <summary>
    /// Gets or sets the visibility of the channel.
    /// </summary>
    public string? Visibility { get; set; }
}
