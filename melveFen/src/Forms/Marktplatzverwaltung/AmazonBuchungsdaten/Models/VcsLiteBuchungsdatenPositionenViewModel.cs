/*
 * Presents one position row of the VCS Lite booking data as a list-view row. Each public property
 * reads straight through to the wrapped business object, and its attributes supply a localized
 * caption and a column identifier, with many columns declared hidden. The class keeps no values of
 * its own, so every read reflects the business object's current state. The four timestamp
 * properties at the end are the only ones that change a value, converting it with ToLocalTime.
 * Their column identifiers are the same constants that the static GetPropertyName checks first, so
 * those four columns resolve to fixed "d"-prefixed names, while every other column falls back to
 * the name the column itself carries.
 */
using System;
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBuchungsdaten;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonBuchungsdaten.Models;

/// <summary>
/// The generic base receives the same business instance that the constructor stores, so the base
/// class and this class always work on one shared object.
/// </summary>
public class VcsLiteBuchungsdatenPositionenViewModel: ViewModelBase<VcsLiteBuchungsdatenPositionenBase>
{
    /// <summary>
    /// Each constant is the nameof of its own property, so the identifier on that property's
    /// ListViewColumn attribute and the comparison in GetPropertyName stay equal after a rename.
    /// Renaming VerarbeitetUtc changes both at once, whereas a hand-typed string would silently
    /// stop matching.
    /// </summary>
    internal const string VerarbeitetUtcColumn = nameof(VerarbeitetUtc);
    /// <summary>
    /// Used twice: as the column identifier on StatusAktualisiertUtc and as a match key in
    /// GetPropertyName. Being internal, other code in the same assembly can compare identifiers
    /// against it too.
    /// </summary>
    internal const string StatusAktualisiertUtcColumn = nameof(StatusAktualisiertUtc);
    /// <summary>
    /// Same pairing as the other constants: it is the attribute identifier of AktualisiertUtc and
    /// the key GetPropertyName maps to "dAktualisiertUtc".
    /// </summary>
    internal const string AktualisiertUtcColumn = nameof(AktualisiertUtc);
    /// <summary>
    /// Identifier of the ErstelltUtc column and the last of the four keys GetPropertyName tests
    /// before it falls back to the column's PropertyName.
    /// </summary>
    internal const string ErstelltUtcColumn = nameof(ErstelltUtc);

    /// <summary>
    /// Every property getter below reads from this reference on each access instead of caching a
    /// value. This class performs no null check of its own, so a null business object makes every
    /// property read throw.
    /// </summary>
    private readonly VcsLiteBuchungsdatenPositionenBase _business;


    /// <summary>
    /// Hands the same instance to the base class and keeps a typed reference for the getters; no
    /// data is copied at construction time.
    /// </summary>
    public VcsLiteBuchungsdatenPositionenViewModel(VcsLiteBuchungsdatenPositionenBase business) : base(business)
    {
        _business = business;
    }

    /// <summary>
    /// Resolves the property name to use for a list-view column. The four timestamp identifiers are
    /// checked first and map to fixed names with a "d" prefix, so those columns never return their
    /// own PropertyName. Every other column returns its PropertyName, or null when that is null or
    /// empty. Example: a column identified "ErstelltUtc" yields "dErstelltUtc", while a column
    /// identified "OrderId" whose PropertyName is "OrderID" yields "OrderID".
    /// </summary>
    public static string? GetPropertyName(IListViewColumn column)
    {
        // A null column yields null instead of throwing, the same result as a column without a
        // property name, so callers have to handle null in both cases.
        if (column is null)
        {
            return null;
        }

        // Identifier is dereferenced without a null check, so every non-null column passed in must
        // carry one. The comparison targets the nameof constants, which are the same strings the
        // timestamp properties use as their column identifiers.
        if (column.Identifier.Equals(VerarbeitetUtcColumn))
        {
            // The returned name matches no property of this class, so callers get
            // "dVerarbeitetUtc" even though the view model property is VerarbeitetUtc and returns
            // a local time.
            return "dVerarbeitetUtc";
        }

        if (column.Identifier.Equals(StatusAktualisiertUtcColumn))
        {
            // Example: a column whose Identifier is "StatusAktualisiertUtc" stops here with
            // "dStatusAktualisiertUtc", and its PropertyName is never consulted.
            return "dStatusAktualisiertUtc";
        }

        if (column.Identifier.Equals(AktualisiertUtcColumn))
        {
            // Same fixed mapping for the AktualisiertUtc column. The four checks are mutually
            // exclusive because the constants differ, so their order does not change any result.
            return "dAktualisiertUtc";
        }

        if (column.Identifier.Equals(ErstelltUtcColumn))
        {
            // Last fixed mapping. Any column not matched by now falls through to the generic
            // PropertyName handling below.
            return "dErstelltUtc";
        }

        // Reached only for columns outside the four timestamp identifiers. IsNullOrEmpty turns
        // both null and "" into a null result, so callers never receive an empty string.
        if (string.IsNullOrEmpty(column.PropertyName))
        {
            return null;
        }

        // For all remaining columns the name is taken unchanged from the column; this method
        // applies no validation against the properties of this class.
        return column.PropertyName;
    }

    #region VcsLiteId - VCS_LITE_ID

    /// <inheritdoc cref="VcsLiteBuchungsdatenPositionenBase.VcsLiteId" />
    public int VcsLiteId => _business.VcsLiteId;

    #endregion

    #region UserId - USER_ID

    /// <inheritdoc cref="VcsLiteBuchungsdatenPositionenBase.UserId" />
    public int UserId => _business.UserId;

    #endregion

    #region OrderID - ORDER_ID_VCH

    /// <summary>
    /// The column identifier "OrderId" differs in case from the property name OrderID, so code that
    /// looks columns up by identifier must use "OrderId". The caption is the resource property
    /// named through nameof, so removing that resource entry fails at compile time rather than at
    /// display time.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_OrderId),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("OrderId")]
    public string OrderID => _business.OrderID;

    #endregion

    #region OrderDate - ORDER_DATE

    /// <summary>
    /// Nullable, so rows without an order date pass null through unchanged. Unlike the four
    /// timestamp columns at the end, this value is not converted with ToLocalTime and keeps
    /// whatever DateTime kind the business object holds.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_OrderDate),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("OrderDate")]
    public DateTime? OrderDate => _business.OrderDate;

    #endregion

    #region ShippingDate - SHIPPING_DATE

    /// <summary>
    /// Like OrderDate, this is a nullable pass-through with no time-zone conversion. It is visible
    /// by default because its attribute sets no Visibility.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShippingDate),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("ShippingDate")]
    public DateTime? ShippingDate => _business.ShippingDate;

    #endregion

    #region TransactionID - TRANSACTION_ID_VCH

    /// <summary>
    /// Declared string?, so the cell may be empty for rows without a transaction. Here the
    /// identifier and the property name are spelled identically.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_TransactionID),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("TransactionID")]
    public string? TransactionID => _business.TransactionID;

    #endregion

    #region SKU - SKU_VCHWrapper

    /// <summary>
    /// Declared as a non-nullable string and visible by default. The getter adds no trimming or
    /// formatting.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_SKU),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("SKU")]
    public string SKU => _business.SKU;

    #endregion

    #region ASIN - ASIN_VCH

    /// <summary>
    /// The identifier "Asin" differs in case from the property name ASIN, the same pattern as
    /// OrderID/"OrderId", so identifier and property name cannot be used interchangeably.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_Asin),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("Asin")]
    public string ASIN => _business.ASIN;

    #endregion

    #region QuantityPurchased - QUANTITY_PURCHASED

    /// <summary>
    /// The only decimal? among the numeric columns. Every amount and rate below is a non-nullable
    /// decimal, so a missing quantity shows as null while the amounts always carry a number.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_QuantityPurchased),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("QuantityPurchased")]
    public decimal? QuantityPurchased => _business.QuantityPurchased;

    #endregion

    #region ItemVatInclAmount - ITEM_VAT_INCL_AMOUNT

    /// <summary>
    /// The item group has four columns: VAT-inclusive amount, VAT amount, VAT-exclusive amount and
    /// rate. Only this inclusive one is visible by default, and the other three are declared
    /// Hidden. The same split repeats for the item promotion, shipping, shipping promotion, gift
    /// wrap and gift promotion groups.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ItemVatInclAmount),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("ItemVatInclAmount")]
    public decimal ItemVatInclAmount => _business.ItemVatInclAmount;

    #endregion

    #region ItemVatAmount - ITEM_VAT_AMOUNT

    /// <summary>
    /// Hidden by default through Visibility = Hidden on the attribute. The getter is the same
    /// pass-through as for the visible columns, so the value is always available to read.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ItemVatAmount),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("ItemVatAmount", Visibility = ListViewColumnVisibility.Hidden)]
    public decimal ItemVatAmount => _business.ItemVatAmount;

    #endregion

    #region ItemVatExclAmount - ITEM_VAT_EXCL_AMOUNT

    /// <summary>
    /// Returned exactly as stored. No relation between the inclusive, VAT and exclusive amounts is
    /// computed or enforced in this class.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ItemVatExclAmount),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("ItemVatExclAmount", Visibility = ListViewColumnVisibility.Hidden)]
    public decimal ItemVatExclAmount => _business.ItemVatExclAmount;

    #endregion

    #region ItemVatRate - ITEM_VAT_RATE

    /// <summary>
    /// The rate is passed through without scaling, so whether it is held as a fraction or a
    /// percentage is decided by the business object, not here.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ItemVatRate),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("ItemVatRate", Visibility = ListViewColumnVisibility.Hidden)]
    public decimal ItemVatRate => _business.ItemVatRate;

    #endregion

    #region ItemPromoVatInclAmount - ITEM_PROMO_VAT_INCL_AMOUNT

    /// <summary>
    /// Visible member of the item promotion group; its VAT amount, exclusive amount and rate
    /// siblings below are hidden.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ItemPromoVatInclAmount),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("ItemPromoVatInclAmount")]
    public decimal ItemPromoVatInclAmount => _business.ItemPromoVatInclAmount;

    #endregion

    #region ItemPromoVatAmount - ITEM_PROMO_VAT_AMOUNT

    /// <summary>
    /// Hidden by default, following the item group's pattern of showing only the inclusive amount.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ItemPromoVatAmount),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("ItemPromoVatAmount", Visibility = ListViewColumnVisibility.Hidden)]
    public decimal ItemPromoVatAmount => _business.ItemPromoVatAmount;

    #endregion

    #region ItemPromoVatExclAmount - ITEM_PROMO_VAT_EXCL_AMOUNT

    /// <summary>
    /// Hidden by default. It is a plain decimal, so a row without a promotion still yields a
    /// number, never null.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ItemPromoVatExclAmount),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("ItemPromoVatExclAmount", Visibility = ListViewColumnVisibility.Hidden)]
    public decimal ItemPromoVatExclAmount => _business.ItemPromoVatExclAmount;

    #endregion

    #region ItemPromoVatRate - ITEM_PROMO_VAT_RATE

    /// <summary>
    /// Last column of the item promotion group; hidden, and returned unscaled like ItemVatRate.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ItemPromoVatRate),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("ItemPromoVatRate", Visibility = ListViewColumnVisibility.Hidden)]
    public decimal ItemPromoVatRate => _business.ItemPromoVatRate;

    #endregion

    #region ShippingVatInclAmount - SHIPPING_VAT_INCL_AMOUNT

    /// <summary>
    /// The shipping group repeats the item layout. This inclusive amount is its only column visible
    /// by default.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShippingVatInclAmount),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("ShippingVatInclAmount")]
    public decimal ShippingVatInclAmount => _business.ShippingVatInclAmount;

    #endregion

    #region ShippingVatAmount - SHIPPING_VAT_AMOUNT

    /// <summary>
    /// Hidden by default; read straight from the business object with no rounding.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShippingVatAmount),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("ShippingVatAmount", Visibility = ListViewColumnVisibility.Hidden)]
    public decimal ShippingVatAmount => _business.ShippingVatAmount;

    #endregion

    #region ShippingVatExclAmount - SHIPPING_VAT_EXCL_AMOUNT

    /// <summary>
    /// Hidden by default. The getter does not derive it from the inclusive amount and the VAT
    /// amount.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShippingVatExclAmount),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("ShippingVatExclAmount", Visibility = ListViewColumnVisibility.Hidden)]
    public decimal ShippingVatExclAmount => _business.ShippingVatExclAmount;

    #endregion

    #region ShippingVatRate - SHIPPING_VAT_RATE

    /// <summary>
    /// Hidden by default; unscaled, like the other rates.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShippingVatRate),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("ShippingVatRate", Visibility = ListViewColumnVisibility.Hidden)]
    public decimal ShippingVatRate => _business.ShippingVatRate;

    #endregion

    #region ShippingPromoVatInclAmount - SHIPPING_PROMO_VAT_INCL_AMOUNT

    /// <summary>
    /// Visible member of the shipping promotion group; the three columns after it are hidden.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShippingPromoVatInclAmount),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("ShippingPromoVatInclAmount")]
    public decimal ShippingPromoVatInclAmount => _business.ShippingPromoVatInclAmount;

    #endregion

    #region ShippingPromoVatAmount - SHIPPING_PROMO_VAT_AMOUNT

    /// <summary>
    /// Hidden by default; a non-nullable decimal like every amount in these groups.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShippingPromoVatAmount),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("ShippingPromoVatAmount", Visibility = ListViewColumnVisibility.Hidden)]
    public decimal ShippingPromoVatAmount => _business.ShippingPromoVatAmount;

    #endregion

    #region ShippingPromoVatExclAmount - SHIPPING_PROMO_VAT_EXCL_AMOUNT

    /// <summary>
    /// Hidden by default. The Name argument wraps onto its own line only for length; it is still a
    /// nameof reference checked at compile time.
    /// </summary>
    [Display(
        Name =
            nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShippingPromoVatExclAmount),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("ShippingPromoVatExclAmount", Visibility = ListViewColumnVisibility.Hidden)]
    public decimal ShippingPromoVatExclAmount => _business.ShippingPromoVatExclAmount;

    #endregion

    #region ShippingPromoVatRate - SHIPPING_PROMO_VAT_RATE

    /// <summary>
    /// Closes the shipping promotion group; hidden and unscaled.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShippingPromoVatRate),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("ShippingPromoVatRate", Visibility = ListViewColumnVisibility.Hidden)]
    public decimal ShippingPromoVatRate => _business.ShippingPromoVatRate;

    #endregion

    #region GiftWrapVatInclAmount - GIFT_WRAP_VAT_INCL_AMOUNT

    /// <summary>
    /// The gift wrap group's inclusive amount is visible by default, matching the other five
    /// groups.
    /// </summary>
    [Display(
        Name =
            nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_GiftWrapVatInclAmount),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("GiftWrapVatInclAmount")]
    public decimal GiftWrapVatInclAmount => _business.GiftWrapVatInclAmount;

    #endregion

    #region GiftWrapVatAmount - GIFT_WRAP_VAT_AMOUNT

    /// <summary>
    /// Hidden by default; passed through unchanged.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_GiftWrapVatAmount),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("GiftWrapVatAmount", Visibility = ListViewColumnVisibility.Hidden)]
    public decimal GiftWrapVatAmount => _business.GiftWrapVatAmount;

    #endregion

    #region GiftWrapVatExclAmount - GIFT_WRAP_VAT_EXCL_AMOUNT

    /// <summary>
    /// Hidden by default; not computed from the other gift wrap columns.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_GiftWrapVatExclAmount),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("GiftWrapVatExclAmount", Visibility = ListViewColumnVisibility.Hidden)]
    public decimal GiftWrapVatExclAmount => _business.GiftWrapVatExclAmount;

    #endregion

    #region GiftWrapVatRate - GIFT_WRAP_VAT_RATE

    /// <summary>
    /// Hidden by default; unscaled, like the other rates.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_GiftWrapVatRate),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("GiftWrapVatRate", Visibility = ListViewColumnVisibility.Hidden)]
    public decimal GiftWrapVatRate => _business.GiftWrapVatRate;

    #endregion

    #region GiftPromoVatInclAmount - GIFT_PROMO_VAT_INCL_AMOUNT

    /// <summary>
    /// The inclusive amount of the gift promotion group is visible. In this group the exclusive
    /// amount is declared before the VAT amount, the reverse of the other five groups.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_GiftPromoVatInclAmount),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("GiftPromoVatInclAmount")]
    public decimal GiftPromoVatInclAmount => _business.GiftPromoVatInclAmount;

    #endregion

    #region GiftPromoVatExclAmount - GIFT_PROMO_VAT_EXCL_AMOUNT

    /// <summary>
    /// Hidden by default and declared ahead of GiftPromoVatAmount, unlike the order used in the
    /// other groups.
    /// </summary>
    [Display(
        Name =
            nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_GiftPromoVatExclAmount),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("GiftPromoVatExclAmount", Visibility = ListViewColumnVisibility.Hidden)]
    public decimal GiftPromoVatExclAmount => _business.GiftPromoVatExclAmount;

    #endregion

    #region GiftPromoVatAmount - GIFT_PROMO_VAT_AMOUNT

    /// <summary>
    /// Hidden by default; read straight from the business object.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_GiftPromoVatAmount),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("GiftPromoVatAmount", Visibility = ListViewColumnVisibility.Hidden)]
    public decimal GiftPromoVatAmount => _business.GiftPromoVatAmount;

    #endregion

    #region GiftPromoVatRate - GIFT_PROMO_VAT_RATE

    /// <summary>
    /// Final rate column; hidden and returned without scaling.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_GiftPromoVatRate),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("GiftPromoVatRate", Visibility = ListViewColumnVisibility.Hidden)]
    public decimal GiftPromoVatRate => _business.GiftPromoVatRate;

    #endregion

    #region Currency - CURRENCY

    /// <summary>
    /// Visible by default. The amount properties above are bare decimals with no currency attached,
    /// so this column is the only currency information the row exposes.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_Currency),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("Currency")]
    public string Currency => _business.Currency;

    #endregion

    #region OrderItemID - ORDER_ITEM_ID_VCH

    /// <summary>
    /// The identifier "OrderItemID" matches the property name exactly, unlike OrderID/"OrderId"
    /// above; hidden by default.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_OrderItemId),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("OrderItemID", Visibility = ListViewColumnVisibility.Hidden)]
    public string OrderItemID => _business.OrderItemID;

    #endregion

    #region ProductName - PRODUCT_NAME

    /// <summary>
    /// Nullable and hidden by default; the text is returned without shortening.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ProductName),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("ProductName", Visibility = ListViewColumnVisibility.Hidden)]
    public string? ProductName => _business.ProductName;

    #endregion

    #region ShippingID - SHIPPING_ID_VCH

    /// <summary>
    /// Declared as a non-nullable string, in contrast to the nullable promotion IDs that follow;
    /// hidden by default.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShippingID),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("ShippingID", Visibility = ListViewColumnVisibility.Hidden)]
    public string ShippingID => _business.ShippingID;

    #endregion

    #region ItemPromotionID - ITEM_PROMOTION_ID_VCH

    /// <summary>
    /// Nullable, so rows without an item promotion show an empty cell; hidden by default.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ItemPromotionID),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("ItemPromotionID", Visibility = ListViewColumnVisibility.Hidden)]
    public string? ItemPromotionID => _business.ItemPromotionID;

    #endregion

    #region ShipPromotionID - SHIP_PROMOTION_ID_VCH

    /// <summary>
    /// Same treatment as ItemPromotionID: nullable and hidden by default.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShipPromotionID),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("ShipPromotionID", Visibility = ListViewColumnVisibility.Hidden)]
    public string? ShipPromotionID => _business.ShipPromotionID;

    #endregion

    #region GiftPromotionID - GIFT_PROMOTION_ID_VCH

    /// <summary>
    /// The last of the three promotion IDs; nullable and hidden by default.
    /// </summary>
    [Display(
        Name =
            nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_GiftPromotionID),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("GiftPromotionID", Visibility = ListViewColumnVisibility.Hidden)]
    public string? GiftPromotionID => _business.GiftPromotionID;

    #endregion

    #region BuyerVatNumber - BUYER_VAT_NUMBER_VCH

    /// <summary>
    /// Nullable and hidden by default. The number is passed through without any format check.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_BuyerVatNumber),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("BuyerVatNumber", Visibility = ListViewColumnVisibility.Hidden)]
    public string? BuyerVatNumber => _business.BuyerVatNumber;

    #endregion

    #region SellerVatNumber - SELLER_VAT_NUMBER_VCH

    /// <summary>
    /// Mirrors BuyerVatNumber: nullable, hidden by default and unvalidated.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_SellerVatNumber),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("SellerVatNumber", Visibility = ListViewColumnVisibility.Hidden)]
    public string? SellerVatNumber => _business.SellerVatNumber;

    #endregion

    #region PurchaseOrderNumber - PURCHASE_ORDER_NUMBER

    /// <summary>
    /// Nullable and hidden by default; returned exactly as held.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_PurchaseOrderNumber),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("PurchaseOrderNumber", Visibility = ListViewColumnVisibility.Hidden)]
    public string? PurchaseOrderNumber => _business.PurchaseOrderNumber;

    #endregion

    #region RecipientName - RECIPIENT_NAME_VCH

    /// <summary>
    /// The buyer, recipient and billing name columns and every address field below are declared
    /// hidden, so none of them appear unless the column is shown.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_RecipientName),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("RecipientName", Visibility = ListViewColumnVisibility.Hidden)]
    public string? RecipientName => _business.RecipientName;

    #endregion

    #region BuyerName - BUYER_NAME_VCH

    /// <summary>
    /// Nullable and hidden by default, like the other person and address fields.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_BuyerName),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("BuyerName", Visibility = ListViewColumnVisibility.Hidden)]
    public string? BuyerName => _business.BuyerName;

    #endregion

    #region BuyerCompanyName - BUYER_COMPANY_NAME_VCH

    /// <summary>
    /// Nullable and hidden by default; no fallback to BuyerName is applied when it is null.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_BuyerCompanyName),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("BuyerCompanyName", Visibility = ListViewColumnVisibility.Hidden)]
    public string? BuyerCompanyName => _business.BuyerCompanyName;

    #endregion

    #region ShipServiceLevel - SHIP_SERVICE_LEVEL_VCH

    /// <summary>
    /// Declared as a non-nullable string, unlike the surrounding nullable address fields; hidden by
    /// default.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShipServiceLevel),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("ShipServiceLevel", Visibility = ListViewColumnVisibility.Hidden)]
    public string ShipServiceLevel => _business.ShipServiceLevel;

    #endregion

    #region ShipAddress1 - SHIP_ADDRESS_1_VCH

    /// <summary>
    /// The first of three shipping address lines, each nullable and hidden by default.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShipAddress1),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("ShipAddress1", Visibility = ListViewColumnVisibility.Hidden)]
    public string? ShipAddress1 => _business.ShipAddress1;

    #endregion

    #region ShipAddress2 - SHIP_ADDRESS_2_VCH

    /// <summary>
    /// Second shipping address line; nullable and hidden by default.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShipAddress2),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("ShipAddress2", Visibility = ListViewColumnVisibility.Hidden)]
    public string? ShipAddress2 => _business.ShipAddress2;

    #endregion

    #region ShipAddress3 - SHIP_ADDRESS_3_VCH

    /// <summary>
    /// Third shipping address line; nullable and hidden by default.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShipAddress3),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("ShipAddress3", Visibility = ListViewColumnVisibility.Hidden)]
    public string? ShipAddress3 => _business.ShipAddress3;

    #endregion

    #region ShipCity - SHIP_CITY_VCH

    /// <summary>
    /// Nullable and hidden by default; returned as held, with no normalization.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShipCity),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("ShipCity", Visibility = ListViewColumnVisibility.Hidden)]
    public string? ShipCity => _business.ShipCity;

    #endregion

    #region ShipState - SHIP_STATE_VCH

    /// <summary>
    /// Nullable and hidden by default.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShipState),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("ShipState", Visibility = ListViewColumnVisibility.Hidden)]
    public string? ShipState => _business.ShipState;

    #endregion

    #region ShipPostalCode - SHIP_POSTAL_CODE_VCH

    /// <summary>
    /// Nullable and hidden by default; kept as a string, so any leading zeros are preserved.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShipPostalCode),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("ShipPostalCode", Visibility = ListViewColumnVisibility.Hidden)]
    public string? ShipPostalCode => _business.ShipPostalCode;

    #endregion

    #region ShipCountry - SHIP_COUNTRY_VCH

    /// <summary>
    /// Nullable and hidden by default; the value is not mapped to a display name here.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShipCountry),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("ShipCountry", Visibility = ListViewColumnVisibility.Hidden)]
    public string? ShipCountry => _business.ShipCountry;

    #endregion

    #region ShipPhoneNumber - SHIP_PHONE_NUMBER_VCH

    /// <summary>
    /// Declared as a non-nullable string, whereas BillingPhoneNumber is string?. Code treating both
    /// alike must allow for the difference in nullability.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShipPhoneNumber),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("ShipPhoneNumber", Visibility = ListViewColumnVisibility.Hidden)]
    public string ShipPhoneNumber => _business.ShipPhoneNumber;

    #endregion

    #region BillingName - BILLING_NAME_VCH

    /// <summary>
    /// The billing block mirrors the shipping address block field for field; every column is hidden
    /// by default.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_BillingName),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("BillingName", Visibility = ListViewColumnVisibility.Hidden)]
    public string? BillingName => _business.BillingName;

    #endregion

    #region BillAddress1 - BILL_ADDRESS_1_VCH

    /// <summary>
    /// First billing address line; nullable and hidden by default.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_BillAddress1),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("BillAddress1", Visibility = ListViewColumnVisibility.Hidden)]
    public string? BillAddress1 => _business.BillAddress1;

    #endregion

    #region BillAddress2 - BILL_ADDRESS_2_VCH

    /// <summary>
    /// Second billing address line; nullable and hidden by default.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_BillAddress2),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("BillAddress2", Visibility = ListViewColumnVisibility.Hidden)]
    public string? BillAddress2 => _business.BillAddress2;

    #endregion

    #region BillAddress3 - BILL_ADDRESS_3_VCH

    /// <summary>
    /// Third billing address line; nullable and hidden by default.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_BillAddress3),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("BillAddress3", Visibility = ListViewColumnVisibility.Hidden)]
    public string? BillAddress3 => _business.BillAddress3;

    #endregion

    #region BillCity - BILL_CITY_VCH

    /// <summary>
    /// Nullable and hidden by default.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_BillCity),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("BillCity", Visibility = ListViewColumnVisibility.Hidden)]
    public string? BillCity => _business.BillCity;

    #endregion

    #region BillState - BILL_STATE_VCH

    /// <summary>
    /// Nullable and hidden by default.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_BillState),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("BillState", Visibility = ListViewColumnVisibility.Hidden)]
    public string? BillState => _business.BillState;

    #endregion

    #region BillPostalCode - BILL_POSTAL_CODE_VCH

    /// <summary>
    /// Nullable and hidden by default; kept as a string like ShipPostalCode.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_BillPostalCode),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("BillPostalCode", Visibility = ListViewColumnVisibility.Hidden)]
    public string? BillPostalCode => _business.BillPostalCode;

    #endregion

    #region BillCountry - BILL_COUNTRY_VCH

    /// <summary>
    /// Nullable and hidden by default.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_BillCountry),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("BillCountry", Visibility = ListViewColumnVisibility.Hidden)]
    public string? BillCountry => _business.BillCountry;

    #endregion

    #region BillingPhoneNumber - BILLING_PHONE_NUMBER_VCH

    /// <summary>
    /// Nullable, unlike ShipPhoneNumber; hidden by default.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_BillingPhoneNumber),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("BillingPhoneNumber", Visibility = ListViewColumnVisibility.Hidden)]
    public string? BillingPhoneNumber => _business.BillingPhoneNumber;

    #endregion

    #region ShipFromCity - SHIP_FROM_CITY_VCH

    /// <summary>
    /// The ship-from block has only city, state, country and postal code, with no address lines.
    /// Each field is nullable and hidden by default.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShipFromCity),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("ShipFromCity", Visibility = ListViewColumnVisibility.Hidden)]
    public string? ShipFromCity => _business.ShipFromCity;

    #endregion

    #region ShipFromState - SHIP_FROM_STATE_VCH

    /// <summary>
    /// Nullable and hidden by default.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShipFromState),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("ShipFromState", Visibility = ListViewColumnVisibility.Hidden)]
    public string? ShipFromState => _business.ShipFromState;

    #endregion

    #region ShipFromCountry - SHIP_FROM_COUNTRY_VCH

    /// <summary>
    /// Declared before ShipFromPostalCode, a different order from the shipping and billing blocks,
    /// where the postal code comes before the country.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShipFromCountry),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("ShipFromCountry", Visibility = ListViewColumnVisibility.Hidden)]
    public string? ShipFromCountry => _business.ShipFromCountry;

    #endregion

    #region ShipFromPostalCode - SHIP_FROM_POSTAL_CODE_VCH

    /// <summary>
    /// Last ship-from field; nullable and hidden by default.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShipFromPostalCode),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("ShipFromPostalCode", Visibility = ListViewColumnVisibility.Hidden)]
    public string? ShipFromPostalCode => _business.ShipFromPostalCode;

    #endregion

    #region FulfilledBy - FULFILLED_BY

    /// <summary>
    /// Nullable string, hidden by default. The value is shown as held, not translated into a fixed
    /// set of values.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_FulfilledBy),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("FulfilledBy", Visibility = ListViewColumnVisibility.Hidden)]
    public string? FulfilledBy => _business.FulfilledBy;

    #endregion

    #region InvoiceNumber - INVOICE_NUMBER

    /// <summary>
    /// Non-nullable and visible by default, one of the few invoice columns shown without user
    /// action.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_InvoiceNumber),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("InvoiceNumber")]
    public string InvoiceNumber => _business.InvoiceNumber;

    #endregion

    #region InvoiceStatus - INVOICE_STATUS

    /// <summary>
    /// Visible by default and returned as the raw string. Only the column caption is localized
    /// through the resources, not the status value itself.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_InvoiceStatus),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("InvoiceStatus")]
    public string InvoiceStatus => _business.InvoiceStatus;

    #endregion

    #region InvoiceStatusDescription - INVOICE_STATUS_DESCRIPTION

    /// <summary>
    /// The description of the status is hidden by default while the status itself is visible.
    /// </summary>
    [Display(
        Name =
            nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_InvoiceStatusDescription),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("InvoiceStatusDescription", Visibility = ListViewColumnVisibility.Hidden)]
    public string InvoiceStatusDescription => _business.InvoiceStatusDescription;

    #endregion

    #region LegacyCustomerOrderItemId - LEGACY_CUSTOMER_ORDER_ITEM_ID

    /// <summary>
    /// The Name argument wraps onto its own line only for length; the property is nullable and
    /// hidden by default.
    /// </summary>
    [Display(
        Name =
            nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_LegacyCustomerOrderItemId),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("LegacyCustomerOrderItemId", Visibility = ListViewColumnVisibility.Hidden)]
    public string? LegacyCustomerOrderItemId => _business.LegacyCustomerOrderItemId;

    #endregion

    #region RecommendedInvoiceFormat - RECOMMENDED_INVOICE_FORMAT

    /// <summary>
    /// Nullable and hidden by default; returned unchanged.
    /// </summary>
    [Display(
        Name =
            nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_RecommendedInvoiceFormat),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("RecommendedInvoiceFormat", Visibility = ListViewColumnVisibility.Hidden)]
    public string? RecommendedInvoiceFormat => _business.RecommendedInvoiceFormat;

    #endregion

    #region IsInvoiceCorrected - IS_INVOICE_CORRECTED

    /// <summary>
    /// A non-nullable bool, so every row shows true or false, with no unknown state.
    /// </summary>
    [Display(
        Name =
            nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_IsInvoiceCorrected),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("IsInvoiceCorrected", Visibility = ListViewColumnVisibility.Hidden)]
    public bool IsInvoiceCorrected => _business.IsInvoiceCorrected;

    #endregion

    #region OriginalVatInvoiceNumber - ORIGINAL_VAT_INVOICE_NUMBER

    /// <summary>
    /// Visible by default even though it is nullable, so the column is shown with empty cells for
    /// rows that have no original invoice number.
    /// </summary>
    [Display(
        Name =
            nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_OriginalVatInvoiceNumber),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("OriginalVatInvoiceNumber")]
    public string? OriginalVatInvoiceNumber => _business.OriginalVatInvoiceNumber;

    #endregion

    #region InvoiceCorrectionDetails - INVOICE_CORRECTION_DETAILS

    /// <summary>
    /// Visible by default and nullable, like OriginalVatInvoiceNumber above.
    /// </summary>
    [Display(
        Name =
            nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_InvoiceCorrectionDetails),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("InvoiceCorrectionDetails")]
    public string? InvoiceCorrectionDetails => _business.InvoiceCorrectionDetails;

    #endregion

    #region BuyerTaxRegistrationType - BUYER_TAX_REGISTRATION_TYPE

    /// <summary>
    /// Nullable and hidden by default; the registration type is passed through as a string.
    /// </summary>
    [Display(
        Name =
            nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_BuyerTaxRegistrationType),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("BuyerTaxRegistrationType", Visibility = ListViewColumnVisibility.Hidden)]
    public string? BuyerTaxRegistrationType => _business.BuyerTaxRegistrationType;

    #endregion

    #region BuyerEInvoiceAccountId - BUYER_E_INVOICE_ACCOUNT_ID

    /// <summary>
    /// Nullable and hidden by default.
    /// </summary>
    [Display(
        Name =
            nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_BuyerEInvoiceAccountId),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("BuyerEInvoiceAccountId", Visibility = ListViewColumnVisibility.Hidden)]
    public string? BuyerEInvoiceAccountId => _business.BuyerEInvoiceAccountId;

    #endregion

    #region IsBuyerPhysicallyPresent - IS_BUYER_PHYSICALLY_PRESENT

    /// <summary>
    /// A non-nullable bool, hidden by default; false and missing data cannot be told apart here.
    /// </summary>
    [Display(
        Name =
            nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_IsBuyerPhysicallyPresent),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("IsBuyerPhysicallyPresent", Visibility = ListViewColumnVisibility.Hidden)]
    public bool IsBuyerPhysicallyPresent => _business.IsBuyerPhysicallyPresent;

    #endregion

    #region IsSellerPhysicallyPresent - IS_SELLER_PHYSICALLY_PRESENT

    /// <summary>
    /// Same shape as IsBuyerPhysicallyPresent: a non-nullable bool, hidden by default.
    /// </summary>
    [Display(
        Name =
            nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_IsSellerPhysicallyPresent),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("IsSellerPhysicallyPresent", Visibility = ListViewColumnVisibility.Hidden)]
    public bool IsSellerPhysicallyPresent => _business.IsSellerPhysicallyPresent;

    #endregion

    #region CitationEs - CITATION_ES_VCH

    /// <summary>
    /// The first of five citation columns with language suffixes; each is a nullable string and
    /// hidden by default.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_CitationEs),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("CitationEs", Visibility = ListViewColumnVisibility.Hidden)]
    public string? CitationEs => _business.CitationEs;

    #endregion

    #region CitationIt - CITATION_IT_VCH

    /// <summary>
    /// Nullable and hidden by default, like the other citation columns.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_CitationIt),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("CitationIt", Visibility = ListViewColumnVisibility.Hidden)]
    public string? CitationIt => _business.CitationIt;

    #endregion

    #region CitationFr - CITATION_FR_VCH

    /// <summary>
    /// Nullable and hidden by default.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_CitationFr),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("CitationFr", Visibility = ListViewColumnVisibility.Hidden)]
    public string? CitationFr => _business.CitationFr;

    #endregion

    #region CitationDe - CITATION_DE_VCH

    /// <summary>
    /// Nullable and hidden by default.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_CitationDe),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("CitationDe", Visibility = ListViewColumnVisibility.Hidden)]
    public string? CitationDe => _business.CitationDe;

    #endregion

    #region CitationEn - CITATION_EN_VCH

    /// <summary>
    /// Last citation column; nullable and hidden by default.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_CitationEn),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("CitationEn", Visibility = ListViewColumnVisibility.Hidden)]
    public string? CitationEn => _business.CitationEn;

    #endregion

    #region ExportOutsideEu - EXPORT_OUTSIDE_EU_VCH

    /// <summary>
    /// The only bool? in the class, so the cell can be true, false or empty, unlike the other
    /// flags, which are always true or false.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ExportOutsideEu),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("ExportOutsideEu", Visibility = ListViewColumnVisibility.Hidden)]
    public bool? ExportOutsideEu => _business.ExportOutsideEu;

    #endregion

    #region IsAmazonInvoiced - IS_AMAZON_INVOICED

    /// <summary>
    /// A non-nullable bool, hidden by default.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_IsAmazonInvoiced),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn("IsAmazonInvoiced", Visibility = ListViewColumnVisibility.Hidden)]
    public bool IsAmazonInvoiced => _business.IsAmazonInvoiced;

    #endregion

    #region ErstelltUtc - DT_SPECIAL_0

    /// <summary>
    /// Despite the Utc suffix, the getter returns ToLocalTime() of the stored value; a stored 10:00
    /// UTC shows as 12:00 on a machine at UTC+2. ToLocalTime treats a value of Unspecified kind as
    /// UTC and leaves one of Local kind unchanged, so the stored Kind decides the result.
    /// GetPropertyName maps this column to "dErstelltUtc".
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_Erstellt),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn(ErstelltUtcColumn)]
    public DateTime ErstelltUtc => _business.ErstelltUtc.ToLocalTime();

    #endregion

    #region AktualisiertUtc - DT_SPECIAL_1

    /// <summary>
    /// Converted to local time on every read, as with ErstelltUtc. Its identifier constant maps to
    /// "dAktualisiertUtc" in GetPropertyName.
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_Aktualisiert),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn(AktualisiertUtcColumn)]
    public DateTime AktualisiertUtc => _business.AktualisiertUtc.ToLocalTime();

    #endregion

    #region StatusAktualisiertUtc - DT_SPECIAL_2

    /// <summary>
    /// The null-conditional call leaves null as null, so rows without a status update show an empty
    /// cell, while any other value is shifted to local time. GetPropertyName maps this column to
    /// "dStatusAktualisiertUtc".
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_StatusAktualisiert),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn(StatusAktualisiertUtcColumn)]
    public DateTime? StatusAktualisiertUtc => _business.StatusAktualisiertUtc?.ToLocalTime();

    #endregion

    #region VerarbeitetUtc - DT_SPECIAL_3

    /// <summary>
    /// Same nullable local-time conversion. Its identifier is the first key GetPropertyName tests,
    /// and it maps to "dVerarbeitetUtc".
    /// </summary>
    [Display(
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_Verarbeitet),
        ResourceType = typeof(MarktplatzAmazonResources)
    )]
    [ListViewColumn(VerarbeitetUtcColumn)]
    public DateTime? VerarbeitetUtc => _business.VerarbeitetUtc?.ToLocalTime();

    #endregion
}
