/*
 * Presents one VcsLiteBuchungsdatenPositionenHistoryBase record as a read-only row for a list
 * view. The constructor passes the business object to the base class and also keeps its own typed
 * reference. Every public property is an expression-bodied getter that reads the matching member
 * from that reference on each call, so the class holds no state of its own beyond that reference.
 * Display attributes take captions from MarktplatzAmazonResources, and ListViewColumn attributes
 * give each column an identifier and hide many of the detail columns by default. The static
 * GetPropertyName turns a list-view column back into a name; it has a special case for the four
 * timestamp columns, which are also the only getters that change a value, converting it with
 * ToLocalTime.
 */
namespace melveFen.Forms.Marktplatzverwaltung.AmazonBuchungsdaten.Models;

using System;
using System.ComponentModel.DataAnnotations;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBuchungsdaten;

/// <summary>
/// No property has a setter, so a row cannot be edited through this class; any change has to be
/// made on the business object it wraps.
/// </summary>
public class VcsLiteBuchungsdatenPositionenHistoryViewModel : ViewModelBase<VcsLiteBuchungsdatenPositionenHistoryBase>
{
    /// <summary>
    /// These four identifiers are built with nameof, so each one equals the property name and the
    /// identifier on that property's ListViewColumn attribute. GetPropertyName compares against
    /// them. Renaming one of these properties keeps the constant and the attribute in step, but it
    /// also changes the "d"-prefixed string that GetPropertyName returns for that column.
    /// </summary>
    internal const string VerarbeitetUtcColumn = nameof(VerarbeitetUtc);
    internal const string StatusAktualisiertUtcColumn = nameof(StatusAktualisiertUtc);
    internal const string AktualisiertUtcColumn = nameof(AktualisiertUtc);
    internal const string ErstelltUtcColumn = nameof(ErstelltUtc);

    /// <summary>
    /// Holds the same object that goes to the base constructor, typed as
    /// VcsLiteBuchungsdatenPositionenHistoryBase so the getters can reach its members directly. It
    /// is readonly and assigned only in the constructor, so a view model stays tied to one record
    /// for its whole lifetime.
    /// </summary>
    private readonly VcsLiteBuchungsdatenPositionenHistoryBase _business;

    /// <summary>
    /// The base constructor runs first with the business object. The assignment below then stores
    /// the same reference for this class's getters, and nothing else is initialised.
    /// </summary>
    public VcsLiteBuchungsdatenPositionenHistoryViewModel(VcsLiteBuchungsdatenPositionenHistoryBase business)
        : base(business)
    {
        _business = business;
    }

    /// <summary>
    /// Returns a name for a list-view column, or null when there is none. The four timestamp
    /// columns are tested first, by identifier, and each gets a fixed result made of "d" plus its
    /// identifier. Every other column falls back to the PropertyName the column object already
    /// carries. Because the method is static, it needs no row instance and works from the column
    /// object alone.
    /// </summary>
    public static string? GetPropertyName(IListViewColumn? column)
    {
        // A null column returns null before any member is read, so a caller can pass an optional
        // column straight through without checking it first.
        if (column is null)
        {
            return null;
        }

        // The identifier checks run before the PropertyName fallback. For these four columns
        // PropertyName is therefore never consulted, even when it is set. Example: a column whose
        // Identifier is "VerarbeitetUtc" returns "dVerarbeitetUtc" whatever its PropertyName
        // holds.
        if (column.Identifier.Equals(VerarbeitetUtcColumn))
        {
            // "d" + "VerarbeitetUtc" gives "dVerarbeitetUtc". No member of this class has that
            // name, so the result cannot be used to reflect on this view model; it only has
            // meaning to the code that receives it.
            return $"d{VerarbeitetUtcColumn}";
        }

        if (column.Identifier.Equals(StatusAktualisiertUtcColumn))
        {
            // Same pattern for the nullable status timestamp: "StatusAktualisiertUtc" becomes
            // "dStatusAktualisiertUtc". The mapping depends only on the column identifier, never
            // on whether a row's value is null.
            return $"d{StatusAktualisiertUtcColumn}";
        }

        if (column.Identifier.Equals(AktualisiertUtcColumn))
        {
            // Example: an identifier of "AktualisiertUtc" yields "dAktualisiertUtc".
            return $"d{AktualisiertUtcColumn}";
        }

        if (column.Identifier.Equals(ErstelltUtcColumn))
        {
            // This is the last special case. A new timestamp column that needs a "d" name needs
            // its own constant and its own check here; without them it reaches the fallback below
            // and gets the column's plain PropertyName.
            return $"d{ErstelltUtcColumn}";
        }

        // Fallback for every other column. A null or empty PropertyName is normalised to null, so
        // callers see a single "no name" value. Example: the OrderID column has the identifier
        // "OrderId", matches none of the checks above, and returns whatever PropertyName that
        // column carries, or null if it is empty.
        return string.IsNullOrEmpty(column.PropertyName) ? null : column.PropertyName;
    }

    /// <summary>
    /// VcsLiteId and UserId have no Display or ListViewColumn attribute, unlike every property
    /// after them. They are readable by code holding the view model but are not declared as
    /// columns.
    /// </summary>
    public int VcsLiteId => _business.VcsLiteId;

    public int UserId => _business.UserId;

    /// <summary>
    /// The caption key is written with nameof on the resource class, so a missing resource property
    /// fails at compile time. DisplayAttribute resolves Name through that static property of
    /// ResourceType. The column identifier here is the literal "OrderId" rather than
    /// nameof(OrderID), so it differs from the property name in casing and does not follow a
    /// rename.
    /// </summary>
    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_OrderId))]
    [ListViewColumn("OrderId")]
    public string OrderID => _business.OrderID;

    /// <summary>
    /// OrderDate and ShippingDate are nullable and, unlike the four timestamp columns at the end,
    /// go through without ToLocalTime. They show the value exactly as the business object holds it.
    /// </summary>
    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_OrderDate))]
    [ListViewColumn(nameof(OrderDate))]
    public DateTime? OrderDate => _business.OrderDate;

    /// <summary>
    /// A null ShippingDate is passed on as null; the view model substitutes no placeholder date.
    /// </summary>
    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShippingDate))]
    [ListViewColumn(nameof(ShippingDate))]
    public DateTime? ShippingDate => _business.ShippingDate;

    /// <summary>
    /// TransactionID and SKU use nameof of the property itself for their identifiers, so identifier
    /// and property name stay equal under a rename.
    /// </summary>
    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_TransactionID))]
    [ListViewColumn(nameof(TransactionID))]
    public string TransactionID => _business.TransactionID;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_SKU))]
    [ListViewColumn(nameof(SKU))]
    public string SKU => _business.SKU;

    /// <summary>
    /// Like OrderID, this identifier is the literal "Asin" while the property is ASIN. The two
    /// differ in casing, and renaming the property leaves the identifier as it is.
    /// </summary>
    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_Asin))]
    [ListViewColumn("Asin")]
    public string ASIN => _business.ASIN;

    /// <summary>
    /// QuantityPurchased is the only nullable decimal. Every amount that follows is a plain
    /// decimal, so it always carries a number, zero included, and never appears as missing.
    /// </summary>
    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_QuantityPurchased))]
    [ListViewColumn(nameof(QuantityPurchased))]
    public decimal? QuantityPurchased => _business.QuantityPurchased;

    /// <summary>
    /// The price components come in groups of four: the VatIncl amount has no Visibility setting
    /// and so takes the attribute's default, while the Vat amount, VatExcl amount and Rate are
    /// declared Hidden. The item, item promo, shipping, shipping promo, gift wrap and gift promo
    /// groups all follow this layout.
    /// </summary>
    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ItemVatInclAmount))]
    [ListViewColumn(nameof(ItemVatInclAmount))]
    public decimal ItemVatInclAmount => _business.ItemVatInclAmount;

    /// <summary>
    /// This value is not computed from ItemVatInclAmount and ItemVatExclAmount; the getter reads
    /// the stored member. The three figures shown are only as consistent with each other as the
    /// business object makes them.
    /// </summary>
    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ItemVatAmount))]
    [ListViewColumn(nameof(ItemVatAmount), Visibility = ListViewColumnVisibility.Hidden)]
    public decimal ItemVatAmount => _business.ItemVatAmount;

    /// <summary>
    /// The VatExcl amount is also read directly rather than derived by subtracting the Vat amount
    /// from the VatIncl amount.
    /// </summary>
    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ItemVatExclAmount))]
    [ListViewColumn(nameof(ItemVatExclAmount), Visibility = ListViewColumnVisibility.Hidden)]
    public decimal ItemVatExclAmount => _business.ItemVatExclAmount;

    /// <summary>
    /// The rate is passed on unscaled and unformatted. Whether a rate appears as a whole number or
    /// a fraction depends only on what the business object stores and how the list view formats a
    /// decimal.
    /// </summary>
    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ItemVatRate))]
    [ListViewColumn(nameof(ItemVatRate), Visibility = ListViewColumnVisibility.Hidden)]
    public decimal ItemVatRate => _business.ItemVatRate;

    /// <summary>
    /// Item promo group: the same four-member pattern, with only ItemPromoVatInclAmount left at the
    /// default visibility.
    /// </summary>
    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ItemPromoVatInclAmount))]
    [ListViewColumn(nameof(ItemPromoVatInclAmount))]
    public decimal ItemPromoVatInclAmount => _business.ItemPromoVatInclAmount;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ItemPromoVatAmount))]
    [ListViewColumn(nameof(ItemPromoVatAmount), Visibility = ListViewColumnVisibility.Hidden)]
    public decimal ItemPromoVatAmount => _business.ItemPromoVatAmount;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ItemPromoVatExclAmount))]
    [ListViewColumn(nameof(ItemPromoVatExclAmount), Visibility = ListViewColumnVisibility.Hidden)]
    public decimal ItemPromoVatExclAmount => _business.ItemPromoVatExclAmount;

    /// <summary>
    /// As in the item group, the promo rate is a stored value and is not derived from the promo
    /// amounts above it.
    /// </summary>
    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ItemPromoVatRate))]
    [ListViewColumn(nameof(ItemPromoVatRate), Visibility = ListViewColumnVisibility.Hidden)]
    public decimal ItemPromoVatRate => _business.ItemPromoVatRate;

    /// <summary>
    /// Shipping group: again only the VatIncl amount lacks a Visibility setting, while its three
    /// siblings below are hidden.
    /// </summary>
    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShippingVatInclAmount))]
    [ListViewColumn(nameof(ShippingVatInclAmount))]
    public decimal ShippingVatInclAmount => _business.ShippingVatInclAmount;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShippingVatAmount))]
    [ListViewColumn(nameof(ShippingVatAmount), Visibility = ListViewColumnVisibility.Hidden)]
    public decimal ShippingVatAmount => _business.ShippingVatAmount;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShippingVatExclAmount))]
    [ListViewColumn(nameof(ShippingVatExclAmount), Visibility = ListViewColumnVisibility.Hidden)]
    public decimal ShippingVatExclAmount => _business.ShippingVatExclAmount;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShippingVatRate))]
    [ListViewColumn(nameof(ShippingVatRate), Visibility = ListViewColumnVisibility.Hidden)]
    public decimal ShippingVatRate => _business.ShippingVatRate;

    /// <summary>
    /// Shipping promo group, laid out the same way as the item promo group.
    /// </summary>
    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShippingPromoVatInclAmount))]
    [ListViewColumn(nameof(ShippingPromoVatInclAmount))]
    public decimal ShippingPromoVatInclAmount => _business.ShippingPromoVatInclAmount;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShippingPromoVatAmount))]
    [ListViewColumn(nameof(ShippingPromoVatAmount), Visibility = ListViewColumnVisibility.Hidden)]
    public decimal ShippingPromoVatAmount => _business.ShippingPromoVatAmount;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShippingPromoVatExclAmount))]
    [ListViewColumn(nameof(ShippingPromoVatExclAmount), Visibility = ListViewColumnVisibility.Hidden)]
    public decimal ShippingPromoVatExclAmount => _business.ShippingPromoVatExclAmount;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShippingPromoVatRate))]
    [ListViewColumn(nameof(ShippingPromoVatRate), Visibility = ListViewColumnVisibility.Hidden)]
    public decimal ShippingPromoVatRate => _business.ShippingPromoVatRate;

    /// <summary>
    /// Gift wrap group: a visible VatIncl amount followed by three hidden members.
    /// </summary>
    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_GiftWrapVatInclAmount))]
    [ListViewColumn(nameof(GiftWrapVatInclAmount))]
    public decimal GiftWrapVatInclAmount => _business.GiftWrapVatInclAmount;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_GiftWrapVatAmount))]
    [ListViewColumn(nameof(GiftWrapVatAmount), Visibility = ListViewColumnVisibility.Hidden)]
    public decimal GiftWrapVatAmount => _business.GiftWrapVatAmount;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_GiftWrapVatExclAmount))]
    [ListViewColumn(nameof(GiftWrapVatExclAmount), Visibility = ListViewColumnVisibility.Hidden)]
    public decimal GiftWrapVatExclAmount => _business.GiftWrapVatExclAmount;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_GiftWrapVatRate))]
    [ListViewColumn(nameof(GiftWrapVatRate), Visibility = ListViewColumnVisibility.Hidden)]
    public decimal GiftWrapVatRate => _business.GiftWrapVatRate;

    /// <summary>
    /// In the gift promo group the VatExcl member is declared before the Vat member, the reverse of
    /// the other five groups. The attributes are the same, so only the declaration order differs.
    /// </summary>
    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_GiftPromoVatInclAmount))]
    [ListViewColumn(nameof(GiftPromoVatInclAmount))]
    public decimal GiftPromoVatInclAmount => _business.GiftPromoVatInclAmount;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_GiftPromoVatExclAmount))]
    [ListViewColumn(nameof(GiftPromoVatExclAmount), Visibility = ListViewColumnVisibility.Hidden)]
    public decimal GiftPromoVatExclAmount => _business.GiftPromoVatExclAmount;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_GiftPromoVatAmount))]
    [ListViewColumn(nameof(GiftPromoVatAmount), Visibility = ListViewColumnVisibility.Hidden)]
    public decimal GiftPromoVatAmount => _business.GiftPromoVatAmount;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_GiftPromoVatRate))]
    [ListViewColumn(nameof(GiftPromoVatRate), Visibility = ListViewColumnVisibility.Hidden)]
    public decimal GiftPromoVatRate => _business.GiftPromoVatRate;

    /// <summary>
    /// Currency is its own visible column. None of the amount getters refers to it, so each decimal
    /// is handed on as a bare number.
    /// </summary>
    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_Currency))]
    [ListViewColumn(nameof(Currency))]
    public string Currency => _business.Currency;

    /// <summary>
    /// From OrderItemID through FulfilledBy, every column is declared Hidden; the next column at
    /// the default visibility is InvoiceNumber.
    /// </summary>
    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_OrderItemId))]
    [ListViewColumn(nameof(OrderItemID), Visibility = ListViewColumnVisibility.Hidden)]
    public string OrderItemID => _business.OrderItemID;

    /// <summary>
    /// ProductName is read as stored; the view model does not shorten or otherwise change it.
    /// </summary>
    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ProductName))]
    [ListViewColumn(nameof(ProductName), Visibility = ListViewColumnVisibility.Hidden)]
    public string ProductName => _business.ProductName;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShippingID))]
    [ListViewColumn(nameof(ShippingID), Visibility = ListViewColumnVisibility.Hidden)]
    public string ShippingID => _business.ShippingID;

    /// <summary>
    /// Each of the three promotion IDs is read from its own business member, and none is combined
    /// with the promo amounts above.
    /// </summary>
    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ItemPromotionID))]
    [ListViewColumn(nameof(ItemPromotionID), Visibility = ListViewColumnVisibility.Hidden)]
    public string ItemPromotionID => _business.ItemPromotionID;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShipPromotionID))]
    [ListViewColumn(nameof(ShipPromotionID), Visibility = ListViewColumnVisibility.Hidden)]
    public string ShipPromotionID => _business.ShipPromotionID;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_GiftPromotionID))]
    [ListViewColumn(nameof(GiftPromotionID), Visibility = ListViewColumnVisibility.Hidden)]
    public string GiftPromotionID => _business.GiftPromotionID;

    /// <summary>
    /// BuyerVatNumber and SellerVatNumber are plain strings passed through unchanged; this class
    /// does no format check or normalisation on them.
    /// </summary>
    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_BuyerVatNumber))]
    [ListViewColumn(nameof(BuyerVatNumber), Visibility = ListViewColumnVisibility.Hidden)]
    public string BuyerVatNumber => _business.BuyerVatNumber;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_SellerVatNumber))]
    [ListViewColumn(nameof(SellerVatNumber), Visibility = ListViewColumnVisibility.Hidden)]
    public string SellerVatNumber => _business.SellerVatNumber;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_PurchaseOrderNumber))]
    [ListViewColumn(nameof(PurchaseOrderNumber), Visibility = ListViewColumnVisibility.Hidden)]
    public string PurchaseOrderNumber => _business.PurchaseOrderNumber;

    /// <summary>
    /// RecipientName, BuyerName and BuyerCompanyName are separate hidden columns, and the view
    /// model does not merge them into a single name.
    /// </summary>
    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_RecipientName))]
    [ListViewColumn(nameof(RecipientName), Visibility = ListViewColumnVisibility.Hidden)]
    public string RecipientName => _business.RecipientName;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_BuyerName))]
    [ListViewColumn(nameof(BuyerName), Visibility = ListViewColumnVisibility.Hidden)]
    public string BuyerName => _business.BuyerName;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_BuyerCompanyName))]
    [ListViewColumn(nameof(BuyerCompanyName), Visibility = ListViewColumnVisibility.Hidden)]
    public string BuyerCompanyName => _business.BuyerCompanyName;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShipServiceLevel))]
    [ListViewColumn(nameof(ShipServiceLevel), Visibility = ListViewColumnVisibility.Hidden)]
    public string ShipServiceLevel => _business.ShipServiceLevel;

    /// <summary>
    /// The ship-to address is split into three address lines, city, state, postal code, country and
    /// phone number. Each is its own hidden column read directly from the business object.
    /// </summary>
    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShipAddress1))]
    [ListViewColumn(nameof(ShipAddress1), Visibility = ListViewColumnVisibility.Hidden)]
    public string ShipAddress1 => _business.ShipAddress1;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShipAddress2))]
    [ListViewColumn(nameof(ShipAddress2), Visibility = ListViewColumnVisibility.Hidden)]
    public string ShipAddress2 => _business.ShipAddress2;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShipAddress3))]
    [ListViewColumn(nameof(ShipAddress3), Visibility = ListViewColumnVisibility.Hidden)]
    public string ShipAddress3 => _business.ShipAddress3;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShipCity))]
    [ListViewColumn(nameof(ShipCity), Visibility = ListViewColumnVisibility.Hidden)]
    public string ShipCity => _business.ShipCity;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShipState))]
    [ListViewColumn(nameof(ShipState), Visibility = ListViewColumnVisibility.Hidden)]
    public string ShipState => _business.ShipState;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShipPostalCode))]
    [ListViewColumn(nameof(ShipPostalCode), Visibility = ListViewColumnVisibility.Hidden)]
    public string ShipPostalCode => _business.ShipPostalCode;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShipCountry))]
    [ListViewColumn(nameof(ShipCountry), Visibility = ListViewColumnVisibility.Hidden)]
    public string ShipCountry => _business.ShipCountry;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShipPhoneNumber))]
    [ListViewColumn(nameof(ShipPhoneNumber), Visibility = ListViewColumnVisibility.Hidden)]
    public string ShipPhoneNumber => _business.ShipPhoneNumber;

    /// <summary>
    /// The billing block has the same shape as the ship-to block: a name, three address lines,
    /// city, state, postal code, country and phone number, all hidden.
    /// </summary>
    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_BillingName))]
    [ListViewColumn(nameof(BillingName), Visibility = ListViewColumnVisibility.Hidden)]
    public string BillingName => _business.BillingName;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_BillAddress1))]
    [ListViewColumn(nameof(BillAddress1), Visibility = ListViewColumnVisibility.Hidden)]
    public string BillAddress1 => _business.BillAddress1;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_BillAddress2))]
    [ListViewColumn(nameof(BillAddress2), Visibility = ListViewColumnVisibility.Hidden)]
    public string BillAddress2 => _business.BillAddress2;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_BillAddress3))]
    [ListViewColumn(nameof(BillAddress3), Visibility = ListViewColumnVisibility.Hidden)]
    public string BillAddress3 => _business.BillAddress3;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_BillCity))]
    [ListViewColumn(nameof(BillCity), Visibility = ListViewColumnVisibility.Hidden)]
    public string BillCity => _business.BillCity;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_BillState))]
    [ListViewColumn(nameof(BillState), Visibility = ListViewColumnVisibility.Hidden)]
    public string BillState => _business.BillState;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_BillPostalCode))]
    [ListViewColumn(nameof(BillPostalCode), Visibility = ListViewColumnVisibility.Hidden)]
    public string BillPostalCode => _business.BillPostalCode;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_BillCountry))]
    [ListViewColumn(nameof(BillCountry), Visibility = ListViewColumnVisibility.Hidden)]
    public string BillCountry => _business.BillCountry;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_BillingPhoneNumber))]
    [ListViewColumn(nameof(BillingPhoneNumber), Visibility = ListViewColumnVisibility.Hidden)]
    public string BillingPhoneNumber => _business.BillingPhoneNumber;

    /// <summary>
    /// The ship-from location has only city, state, country and postal code, in that order, and no
    /// address lines or phone number.
    /// </summary>
    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShipFromCity))]
    [ListViewColumn(nameof(ShipFromCity), Visibility = ListViewColumnVisibility.Hidden)]
    public string ShipFromCity => _business.ShipFromCity;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShipFromState))]
    [ListViewColumn(nameof(ShipFromState), Visibility = ListViewColumnVisibility.Hidden)]
    public string ShipFromState => _business.ShipFromState;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShipFromCountry))]
    [ListViewColumn(nameof(ShipFromCountry), Visibility = ListViewColumnVisibility.Hidden)]
    public string ShipFromCountry => _business.ShipFromCountry;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShipFromPostalCode))]
    [ListViewColumn(nameof(ShipFromPostalCode), Visibility = ListViewColumnVisibility.Hidden)]
    public string ShipFromPostalCode => _business.ShipFromPostalCode;

    /// <summary>
    /// FulfilledBy is a string, not an enum, so whatever value the business object holds is shown
    /// as it is.
    /// </summary>
    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_FulfilledBy))]
    [ListViewColumn(nameof(FulfilledBy), Visibility = ListViewColumnVisibility.Hidden)]
    public string FulfilledBy => _business.FulfilledBy;

    /// <summary>
    /// InvoiceNumber and InvoiceStatus keep the default visibility, while InvoiceStatusDescription
    /// below is hidden. A row therefore shows the status without its description unless the user
    /// reveals that column.
    /// </summary>
    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_InvoiceNumber))]
    [ListViewColumn(nameof(InvoiceNumber))]
    public string InvoiceNumber => _business.InvoiceNumber;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_InvoiceStatus))]
    [ListViewColumn(nameof(InvoiceStatus))]
    public string InvoiceStatus => _business.InvoiceStatus;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_InvoiceStatusDescription))]
    [ListViewColumn(nameof(InvoiceStatusDescription), Visibility = ListViewColumnVisibility.Hidden)]
    public string InvoiceStatusDescription => _business.InvoiceStatusDescription;

    /// <summary>
    /// LegacyCustomerOrderItemId and RecommendedInvoiceFormat are hidden strings passed through
    /// without change.
    /// </summary>
    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_LegacyCustomerOrderItemId))]
    [ListViewColumn(nameof(LegacyCustomerOrderItemId), Visibility = ListViewColumnVisibility.Hidden)]
    public string LegacyCustomerOrderItemId => _business.LegacyCustomerOrderItemId;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_RecommendedInvoiceFormat))]
    [ListViewColumn(nameof(RecommendedInvoiceFormat), Visibility = ListViewColumnVisibility.Hidden)]
    public string RecommendedInvoiceFormat => _business.RecommendedInvoiceFormat;

    /// <summary>
    /// IsInvoiceCorrected is a hidden bool, yet the two correction columns after it,
    /// OriginalVatInvoiceNumber and InvoiceCorrectionDetails, keep the default visibility. The grid
    /// can therefore show correction data while the flag itself stays hidden.
    /// </summary>
    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_IsInvoiceCorrected))]
    [ListViewColumn(nameof(IsInvoiceCorrected), Visibility = ListViewColumnVisibility.Hidden)]
    public bool IsInvoiceCorrected => _business.IsInvoiceCorrected;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_OriginalVatInvoiceNumber))]
    [ListViewColumn(nameof(OriginalVatInvoiceNumber))]
    public string OriginalVatInvoiceNumber => _business.OriginalVatInvoiceNumber;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_InvoiceCorrectionDetails))]
    [ListViewColumn(nameof(InvoiceCorrectionDetails))]
    public string InvoiceCorrectionDetails => _business.InvoiceCorrectionDetails;

    /// <summary>
    /// BuyerTaxRegistrationType and BuyerEInvoiceAccountId are hidden strings taken from the
    /// business object as stored.
    /// </summary>
    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_BuyerTaxRegistrationType))]
    [ListViewColumn(nameof(BuyerTaxRegistrationType), Visibility = ListViewColumnVisibility.Hidden)]
    public string BuyerTaxRegistrationType => _business.BuyerTaxRegistrationType;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_BuyerEInvoiceAccountId))]
    [ListViewColumn(nameof(BuyerEInvoiceAccountId), Visibility = ListViewColumnVisibility.Hidden)]
    public string BuyerEInvoiceAccountId => _business.BuyerEInvoiceAccountId;

    /// <summary>
    /// IsBuyerPhysicallyPresent and IsSellerPhysicallyPresent are non-nullable bools, so these
    /// columns always hold true or false and never an unset value.
    /// </summary>
    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_IsBuyerPhysicallyPresent))]
    [ListViewColumn(nameof(IsBuyerPhysicallyPresent), Visibility = ListViewColumnVisibility.Hidden)]
    public bool IsBuyerPhysicallyPresent => _business.IsBuyerPhysicallyPresent;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_IsSellerPhysicallyPresent))]
    [ListViewColumn(nameof(IsSellerPhysicallyPresent), Visibility = ListViewColumnVisibility.Hidden)]
    public bool IsSellerPhysicallyPresent => _business.IsSellerPhysicallyPresent;

    /// <summary>
    /// There are five hidden text columns, each with one language suffix (Es, It, Fr, De, En). Each
    /// reads its own business member, and the view model does not pick one by the current culture.
    /// </summary>
    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_CitationEs))]
    [ListViewColumn(nameof(CitationEs), Visibility = ListViewColumnVisibility.Hidden)]
    public string CitationEs => _business.CitationEs;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_CitationIt))]
    [ListViewColumn(nameof(CitationIt), Visibility = ListViewColumnVisibility.Hidden)]
    public string CitationIt => _business.CitationIt;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_CitationFr))]
    [ListViewColumn(nameof(CitationFr), Visibility = ListViewColumnVisibility.Hidden)]
    public string CitationFr => _business.CitationFr;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_CitationDe))]
    [ListViewColumn(nameof(CitationDe), Visibility = ListViewColumnVisibility.Hidden)]
    public string CitationDe => _business.CitationDe;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_CitationEn))]
    [ListViewColumn(nameof(CitationEn), Visibility = ListViewColumnVisibility.Hidden)]
    public string CitationEn => _business.CitationEn;

    /// <summary>
    /// ExportOutsideEu is a bool?, the only nullable flag in the class, so a row can hold it as
    /// unset. IsAmazonInvoiced below is always true or false.
    /// </summary>
    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ExportOutsideEu))]
    [ListViewColumn(nameof(ExportOutsideEu), Visibility = ListViewColumnVisibility.Hidden)]
    public bool? ExportOutsideEu => _business.ExportOutsideEu;

    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_IsAmazonInvoiced))]
    [ListViewColumn(nameof(IsAmazonInvoiced), Visibility = ListViewColumnVisibility.Hidden)]
    public bool IsAmazonInvoiced => _business.IsAmazonInvoiced;

    /// <summary>
    /// Although the name ends in Utc, the getter returns the business value converted with
    /// ToLocalTime, so the column shows local time. ToLocalTime treats a value whose Kind is
    /// Unspecified as UTC and returns a Local value unchanged. Example: a stored 10:00 UTC reads as
    /// 12:00 on a machine at UTC+2.
    /// </summary>
    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_Erstellt))]
    [ListViewColumn(nameof(ErstelltUtc))]
    public DateTime ErstelltUtc => _business.ErstelltUtc.ToLocalTime();

    /// <summary>
    /// AktualisiertUtc is converted in the same way. ToLocalTime uses the time zone of the machine
    /// at the moment of reading, so two clients in different zones see different values for the
    /// same record.
    /// </summary>
    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_Aktualisiert))]
    [ListViewColumn(nameof(AktualisiertUtc))]
    public DateTime AktualisiertUtc => _business.AktualisiertUtc.ToLocalTime();

    /// <summary>
    /// The null-conditional ?. keeps a missing StatusAktualisiertUtc as null instead of converting
    /// it; a present value is converted like the two above. Example: null stays null, while 08:30
    /// UTC becomes 09:30 on a machine at UTC+1.
    /// </summary>
    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_StatusAktualisiert))]
    [ListViewColumn(nameof(StatusAktualisiertUtc))]
    public DateTime? StatusAktualisiertUtc => _business.StatusAktualisiertUtc?.ToLocalTime();

    /// <summary>
    /// VerarbeitetUtc uses the same nullable conversion. These four timestamp getters are the only
    /// ones in the class that change a value instead of passing it through, and they are the four
    /// columns that GetPropertyName maps to a "d"-prefixed name.
    /// </summary>
    [Display(ResourceType = typeof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = nameof(Marktplatzverwaltung.Resources.MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_Verarbeitet))]
    [ListViewColumn(nameof(VerarbeitetUtc))]
    public DateTime? VerarbeitetUtc => _business.VerarbeitetUtc?.ToLocalTime();
}
