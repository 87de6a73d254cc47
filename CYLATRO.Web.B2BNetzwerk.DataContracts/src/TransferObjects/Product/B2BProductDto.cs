/*
 * Carries one product's full data through the B2B network. It holds keys and identifiers such as
 * EAN and ISBN, dimensions and weights, and stock and base price settings. It also holds lists for
 * attributes, prices, special prices, media, localized texts, variations and categories. It has no
 * logic: every member is an auto-property, so nothing is validated or derived here.
 */
using System;
using System.Collections.Generic;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects.Product
{
    public class B2BProductDto
    {
        /// <summary>
        /// Child entries such as prices, special prices, media files, variations, specifics, file
        /// downloads and texts carry a ProductId that matches this Id.
        /// </summary>
        public int Id { get; set; }

        public string ManufacturerName { get; set; }

        public int MasterProductId { get; set; }

        public int ProductTypeId { get; set; }

        public int ShippingClassId { get; set; }

        public int UnitId { get; set; }

        public string Asin { get; set; }

        /// <summary>
        /// Price and stock level entries repeat this Jpid next to their own ProductId.
        /// </summary>
        public string Jpid { get; set; }

        /// <summary>
        /// Non-nullable DateTime, like the other dates here; an unset value reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime AvailableFrom { get; set; }

        public double BasePriceDivisor { get; set; }

        public double BasePriceFactor { get; set; }

        public double BasePriceQuantity { get; set; }

        public string BasePriceUnitCode { get; set; }

        public string BasePriceUnitName { get; set; }

        public bool ConsiderBasePrice { get; set; }

        /// <summary>
        /// ConsiderStock, ConsiderVariationStock and PermitNegativeStock are plain flags; nothing
        /// here enforces them against StockLevel.
        /// </summary>
        public bool ConsiderStock { get; set; }

        public bool ConsiderVariationStock { get; set; }

        public DateTime CreationDate { get; set; }

        public string Ean { get; set; }

        public string Epid { get; set; }

        public string HazardIdNumber { get; set; }

        public double Height { get; set; }

        public bool IsBatch { get; set; }

        public bool IsBestBefore { get; set; }

        public string Isbn { get; set; }

        public bool IsDivisible { get; set; }

        public bool IsMasterProduct { get; set; }

        public bool IsSerialNumber { get; set; }

        public string Keywords { get; set; }

        public double Length { get; set; }

        public string ManufacturerNumber { get; set; }

        public double MeasurementQuantity { get; set; }

        public string MeasurementUnitCode { get; set; }

        public DateTime MinBestBeforeDate { get; set; }

        public double MinimumOrderQuantity { get; set; }

        public double MinimumQuantity { get; set; }

        public DateTime Modified { get; set; }

        public DateTime NextAvailableInflowDate { get; set; }

        public double NextAvailableInflowQuantity { get; set; }

        public string Note { get; set; }

        public string OriginCountry { get; set; }

        public double PackagingQuantity { get; set; }

        public bool PermitNegativeStock { get; set; }

        public double ProductWeight { get; set; }

        public double RecommendedRetailPrice { get; set; }

        public double ShippingWeight { get; set; }

        public string Sku { get; set; }

        public int Sort { get; set; }

        /// <summary>
        /// A single nested object rather than a list, so it can be null.
        /// </summary>
        public B2BProductStockLevelDto StockLevel { get; set; }

        public int SupplierDeliveryTime { get; set; }

        public double SupplierStockLevel { get; set; }

        public string Taric { get; set; }

        public string UnNumber { get; set; }

        public string Upc { get; set; }

        public double Vat { get; set; }

        public double Width { get; set; }

        /// <summary>
        /// The lists may be null until assigned, since the class has no constructor that creates
        /// them.
        /// </summary>
        public List<B2BProductAttrDto> Attributes { get; set; }

        public List<B2BCustomerGroupPackagingQuantityDto> CustomerGroupPackagingQuantities { get; set; }

        public List<B2BProductFileDownloadDto> FileDownloads { get; set; }

        public List<B2BProductI18nDto> I18ns { get; set; }

        public List<B2BProductMediaFileDto> MediaFiles { get; set; }

        public List<B2BProductPriceDto> Prices { get; set; }

        public List<B2BProductSpecialPriceDto> SpecialPrices { get; set; }

        public List<B2BProductSpecificDto> Specifics { get; set; }

        /// <summary>
        /// VarCombinations names chosen variation values by id, while Variations holds the
        /// variations themselves with their values.
        /// </summary>
        public List<B2BProductVarCombinationDto> VarCombinations { get; set; }

        public List<B2BProductVariationDto> Variations { get; set; }
        public List<B2BProduct2CategoryDto> Categories { get; set; }
    }
}
