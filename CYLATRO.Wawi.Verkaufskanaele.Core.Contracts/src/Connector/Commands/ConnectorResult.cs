using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Connector.Commands.Models;
using CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Connector.Queries.Models;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Connector.Commands;

/// <summary>
/// Represents the result of a connector account creation or update command, returning the persisted core settings,
/// the mirrored live endpoint data and the handshake information from the connected WAWI-API endpoint.
/// </summary>
public sealed class ConnectorResult
{
    /// <summary>
    /// Gets or sets the composite sales channel identifier of the connector account.
    /// </summary>
    public string SalesChannelId { get; set; } = null!;

    /// <summary>
    /// Gets or sets the name of the connector account.
    /// </summary>
    public string? Name { get; set; }

    /// <summary>
    /// Gets or sets the base URL of the connected WAWI-API endpoint.
    /// </summary>
    public string? Url { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the connector account is active.
    /// </summary>
    public bool IsActive { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the connector account is locked against write access.
    /// </summary>
    public bool IsLocked { get; set; }

    /// <summary>
    /// Gets or sets the company id associated with the connector account.
    /// </summary>
    public FirmaKey CompanyId { get; set; }

    /// <summary>
    /// Gets or sets the root category id used as the synchronization scope.
    /// </summary>
    public KategorieKey RootCategoryId { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the orders' shop number should be used instead of the internal order number.
    /// </summary>
    public bool UseShopOrderNumber { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether WAWI may import data from the connected shop.
    /// </summary>
    public bool CanImport { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether WAWI should import items and categories from the shop.
    /// </summary>
    public bool ShouldImportItemsAndCategories { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether WAWI should import orders and customers from the shop.
    /// </summary>
    public bool ShouldImportOrdersAndCustomers { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether WAWI should import images from the shop.
    /// </summary>
    public bool ShouldImportImages { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether WAWI may upload data into the connected shop.
    /// </summary>
    public bool CanUpload { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the complete item should be uploaded.
    /// </summary>
    public bool ShouldUploadItemComplete { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether item prices should be uploaded in a restricted mode.
    /// </summary>
    public bool ShouldUploadItemPriceRestricted { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether item stock should be uploaded in a restricted mode.
    /// </summary>
    public bool ShouldUploadItemStockRestricted { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether customers should be uploaded.
    /// </summary>
    public bool ShouldUploadCustomers { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether images should be uploaded.
    /// </summary>
    public bool ShouldUploadImages { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether existing items should be refreshed.
    /// </summary>
    public bool ShouldRefreshExistingItems { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether existing customers should be refreshed.
    /// </summary>
    public bool ShouldRefreshCustomers { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether images should be deleted when importing.
    /// </summary>
    public bool ShouldDeleteImagesOnImport { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether WAWI calculates the tax rate itself (Connector API &geq; 1.8.0).
    /// </summary>
    public bool ShouldWawiCalculateTaxRate { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether WAWI also calculates the tax rate of shipping itself
    /// (Connector API &geq; 1.8.0). Paired with <see cref="ShouldWawiCalculateTaxRate"/>.
    /// </summary>
    public bool ShouldWawiCalculateTaxRateForShipping { get; set; }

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
    public int PullCount { get; set; }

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
    public int QuickSyncCount { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether only assigned manufacturers should be sent.
    /// </summary>
    public bool SendOnlyAssignedManufacturers { get; set; }

    /// <summary>
    /// Gets or sets the dummy category id used for products without a category.
    /// </summary>
    public KategorieKey DummyCategoryId { get; set; }

    /// <summary>
    /// Gets or sets the mirrored language list provided by the connected endpoint.
    /// </summary>
    public IReadOnlyList<ConnectorLanguageListItem> Languages { get; set; } = [];

    /// <summary>
    /// Gets or sets the mirrored currency list provided by the connected endpoint.
    /// </summary>
    public IReadOnlyList<ConnectorCurrencyListItem> Currencies { get; set; } = [];

    /// <summary>
    /// Gets or sets the mirrored feature availability provided by the connected endpoint.
    /// </summary>
    public IReadOnlyList<ConnectorFeatureListItem> Features { get; set; } = [];

    /// <summary>
    /// Gets or sets the mirrored tax rate list provided by the connected endpoint.
    /// </summary>
    public IReadOnlyList<Models.ConnectorTaxRateListItem> TaxRates { get; set; } = [];

    /// <summary>
    /// Gets or sets the handshake information provided by the connected endpoint.
    /// </summary>
    public ConnectorServerInfo ServerInfo { get; set; } = new();
}
