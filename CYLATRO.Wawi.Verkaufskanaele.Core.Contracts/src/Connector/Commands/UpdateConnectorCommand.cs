using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.CQRS.Commands.Abstractions;
using CYLATRO.Shared.Patterns.Maybe;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Connector.Commands;

/// <summary>
/// Represents a command to update the persisted core settings of an existing CYLATRO-Connector account.
/// Only properties with <see cref="May{T}"/> values set are updated; properties without a value
/// remain unchanged.
/// </summary>
public sealed class UpdateConnectorCommand : ICommand<ConnectorResult>
{
    /// <summary>
    /// Gets or sets the composite sales channel identifier of the connector account.
    /// </summary>
    public string SalesChannelId { get; set; } = null!;

    /// <summary>
    /// Gets or sets the new base URL of the WAWI-API endpoint.
    /// </summary>
    public May<string?> Url { get; set; }

    /// <summary>
    /// Gets or sets the new API token of the WAWI-API endpoint.
    /// </summary>
    public May<string?> ApiToken { get; set; }

    /// <summary>
    /// Gets or sets the new name of the connector account.
    /// </summary>
    public May<string?> Name { get; set; }

    /// <summary>
    /// Gets or sets the new company id the connector account is bound to.
    /// </summary>
    public May<FirmaKey> CompanyId { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the connector account is active.
    /// </summary>
    public May<bool> IsActive { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the connector account is locked against write access.
    /// </summary>
    public May<bool> IsLocked { get; set; }

    /// <summary>
    /// Gets or sets the new root category id used as the synchronization scope.
    /// </summary>
    public May<KategorieKey> RootCategoryId { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the orders' shop number should be used instead of the internal order number.
    /// </summary>
    public May<bool> UseShopOrderNumber { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether WAWI may import data from the connected shop.
    /// </summary>
    public May<bool> CanImport { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether WAWI should import items and categories from the shop.
    /// </summary>
    public May<bool> ShouldImportItemsAndCategories { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether WAWI should import orders and customers from the shop.
    /// </summary>
    public May<bool> ShouldImportOrdersAndCustomers { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether WAWI should import images from the shop.
    /// </summary>
    public May<bool> ShouldImportImages { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether WAWI may upload data into the connected shop.
    /// </summary>
    public May<bool> CanUpload { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the complete item should be uploaded.
    /// </summary>
    public May<bool> ShouldUploadItemComplete { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether item prices should be uploaded in a restricted mode.
    /// </summary>
    public May<bool> ShouldUploadItemPriceRestricted { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether item stock should be uploaded in a restricted mode.
    /// </summary>
    public May<bool> ShouldUploadItemStockRestricted { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether customers should be uploaded.
    /// </summary>
    public May<bool> ShouldUploadCustomers { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether images should be uploaded.
    /// </summary>
    public May<bool> ShouldUploadImages { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether existing items should be refreshed.
    /// </summary>
    public May<bool> ShouldRefreshExistingItems { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether existing customers should be refreshed.
    /// </summary>
    public May<bool> ShouldRefreshCustomers { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether images should be deleted when importing.
    /// </summary>
    public May<bool> ShouldDeleteImagesOnImport { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether WAWI calculates the tax rate itself (Connector API &geq; 1.8.0).
    /// </summary>
    public May<bool> ShouldWawiCalculateTaxRate { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether WAWI also calculates the tax rate of shipping itself
    /// (Connector API &geq; 1.8.0). Paired with <see cref="ShouldWawiCalculateTaxRate"/>.
    /// </summary>
    public May<bool> ShouldWawiCalculateTaxRateForShipping { get; set; }

    /// <summary>
    /// Gets or sets the ISO-3166 country code used to determine the shipping tax rate (Connector API &geq; 1.8.0).
    /// </summary>
    public May<string?> ShippingCountryIso { get; set; }

    /// <summary>
    /// Gets or sets the maximum number of entities transferred per call.
    /// </summary>
    public May<int?> EntityCount { get; set; }

    /// <summary>
    /// Gets or sets the amount of entities pulled per call.
    /// </summary>
    public May<int> PullCount { get; set; }

    /// <summary>
    /// Gets or sets the number of images transferred per call.
    /// </summary>
    public May<int?> ImagesCount { get; set; }

    /// <summary>
    /// Gets or sets the maximum transfer rate in kilobytes per second.
    /// </summary>
    public May<decimal?> MaximumTransferRate { get; set; }

    /// <summary>
    /// Gets or sets the amount of entities transferred per quick-sync call.
    /// </summary>
    public May<int> QuickSyncCount { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether only assigned manufacturers should be sent.
    /// </summary>
    public May<bool> SendOnlyAssignedManufacturers { get; set; }
}
