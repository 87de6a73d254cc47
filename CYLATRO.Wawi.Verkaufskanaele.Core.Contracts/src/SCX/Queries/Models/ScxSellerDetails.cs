namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Queries.Models;

/// <summary>
/// Represents the details of an SCX seller.
/// </summary>
public sealed class ScxSellerDetails {
    /// <summary>
    /// Gets or sets the return settings of the seller.
    /// </summary>
    public ScxSellerReturnSettings? ReturnSettings { get; set; }

    /// <summary>
    /// Gets or sets the price types of the seller.
    /// </summary>
    public IReadOnlyList<ScxSellerPriceType> PriceTypes { get; set; } = [];

    /// <summary>
    /// Gets or sets the shipping rules of the seller.
    /// </summary>
    public IReadOnlyList<ScxSellerShippingRule> ShippingRules { get; set; } = [];

    /// <summary>
    /// Gets or sets the meta data of the seller.
    /// </summary>
    public IReadOnlyList<ScxSellerMetaDataEntry> MetaData { get; set; } = [];

    /// <summary>
    /// Gets or sets the marketplace events of the seller.
    /// </summary>
    public IReadOnlyList<ScxSellerMetaDataEntry> Events { get; set; } = [];

    /// <summary>
    /// Gets or sets the supported plattforms of the seller.
    /// </summary>
    public IReadOnlyList<ScxSellerSupportedMarketplace> SupportedMarketplaces { get; set; } = [];
}
