using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.CQRS.Commands.Abstractions;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Connector.Commands;

/// <summary>
/// Represents a command to create a new CYLATRO-Connector account. The connector account is the new
/// default location of the CYLATRO-Connector configuration and mirrors the information of the connected
/// WAWI-API endpoint.
/// </summary>
public sealed class CreateConnectorCommand : ICommand<ConnectorResult>
{
    /// <summary>
    /// Gets or sets a value indicating whether the command should be executed in simulation mode.
    /// The connected endpoint is contacted, but no data is persisted.
    /// </summary>
    public bool Simulate { get; set; }

    /// <summary>
    /// Gets or sets the base URL of the WAWI-API endpoint.
    /// </summary>
    public required string Url { get; set; }

    /// <summary>
    /// Gets or sets the API token of the WAWI-API endpoint.
    /// </summary>
    public required string ApiToken { get; set; }

    /// <summary>
    /// Gets or sets the name of the connector account.
    /// </summary>
    public required string Name { get; set; }

    /// <summary>
    /// Gets or sets the company id the connector account is bound to.
    /// </summary>
    public required FirmaKey CompanyId { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the connector account is active.
    /// </summary>
    public bool? IsActive { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the connector account is locked against write access.
    /// </summary>
    public bool? IsLocked { get; set; }

    /// <summary>
    /// Gets or sets the root category id used as the synchronization scope.
    /// </summary>
    public KategorieKey RootCategoryId { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the orders' shop number should be used instead of the internal order number.
    /// </summary>
    public bool? UseShopOrderNumber { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether WAWI may import data from the connected shop.
    /// </summary>
    public bool? CanImport { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether WAWI should import items and categories from the shop.
    /// </summary>
    public bool? ShouldImportItemsAndCategories { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether WAWI should import orders and customers from the shop.
    /// </summary>
    public bool? ShouldImportOrdersAndCustomers { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether WAWI should import images from the shop.
    /// </summary>
    public bool? ShouldImportImages { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether WAWI may upload data into the connected shop.
    /// </summary>
    public bool? CanUpload { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the complete item should be uploaded.
    /// </summary>
    public bool? ShouldUploadItemComplete { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether item prices should be uploaded in a restricted mode.
    /// </summary>
    public bool? ShouldUploadItemPriceRestricted { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether item stock should be uploaded in a restricted mode.
    /// </summary>
    public bool? ShouldUploadItemStockRestricted { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether customers should be uploaded.
    /// </summary>
    public bool? ShouldUploadCustomers { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether images should be uploaded.
    /// </summary>
    public bool? ShouldUploadImages { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether existing items should be refreshed.
    /// </summary>
    public bool? ShouldRefreshExistingItems { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether existing customers should be refreshed.
    /// </summary>
    public bool? ShouldRefreshCustomers { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether images should be deleted when importing.
    /// </summary>
    public bool? ShouldDeleteImagesOnImport { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether WAWI calculates the tax rate itself (Connector API &geq; 1.8.0).
    /// </summary>
    public bool? ShouldWawiCalculateTaxRate { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether WAWI also calculates the tax rate of shipping itself
    /// (Connector API &geq; 1.8.0). Paired with <see cref="ShouldWawiCalculateTaxRate"/>.
    /// </summary>
    public bool? ShouldWawiCalculateTaxRateForShipping { get; set; }

    /// <summary>
    /// Gets or sets the ISO-3166 country code used to determine the shipping tax rate (Connector API &geq; 1.8.0).
    /// </summary>
    public string? ShippingCountryIso { get; set; }

    /// <summary>
    /// Gets or sets the maximum number of entities transferred per call.
    /// </summary>
    public int? EntityCount { get; set; }

    /// <summary>
    /// Gets or sets the amount of entities pulled per call.
    /// </summary>
    public int? PullCount { get; set; }

    /// <summary>
    /// Gets or sets the number of images transferred per call.
    /// </summary>
    public int? ImagesCount { get; set; }

    /// <summary>
    /// Gets or sets the maximum transfer rate in kilobytes per second.
    /// </summary>
    public decimal? MaximumTransferRate { get; set; }

    /// <summary>
    /// Gets or sets the amount of entities transferred per quick-sync call.
    /// </summary>
    public int? QuickSyncCount { get; set; }
}
