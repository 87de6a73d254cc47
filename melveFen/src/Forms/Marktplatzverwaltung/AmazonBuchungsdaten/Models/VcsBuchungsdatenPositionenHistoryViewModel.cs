/*
 * Wraps one booking-position history record from the business layer and exposes its values as
 * read-only properties, each tagged with a localized display name and a list-view column
 * declaration. The business object is passed to the base class and also kept in a private field
 * that every getter reads, so each property returns whatever the business object holds at the
 * moment it is read. A static helper turns a list column into a property name: ten column
 * identifiers, declared as constants, are rewritten to prefixed names, and any other column falls
 * back to its own PropertyName. No property has a setter, so nothing here writes back to the
 * record.
 */
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Framework.UI.WPF.Mvvm.Abstractions;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using System;
using System.ComponentModel.DataAnnotations;
using VcsBuchungsdatenPositionenHistory = prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBuchungsdaten.VcsBuchungsdatenPositionenHistoryBase;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonBuchungsdaten.Models
{
    /// <summary>
    /// Represents the view model for a <see cref="VcsBuchungsdatenPositionenHistory"/>.
    /// </summary>
    /// <seealso cref="ViewModelBase" />
    public class VcsBuchungsdatenPositionenHistoryViewModel : ViewModelBase<VcsBuchungsdatenPositionenHistory>
    {
        /// <summary>
        /// Column identifiers that GetCustomColumnName rewrites to a different property name. The
        /// switch compares them by exact, case-sensitive string equality, so an identifier that
        /// differs only in letter case is not rewritten and falls through to the column's own
        /// PropertyName.
        /// </summary>
        internal const string VerarbeitetUtcColumn = "VerarbeitetUtc";
        internal const string StatusAktualisiertUtcColumn = "StatusAktualisiertUtc";
        internal const string AktualisiertUtcColumn = "AktualisiertUtc";
        internal const string ErstelltUtcColumn = "ErstelltUtc";
        /// <summary>
        /// The six price identifiers from here on map to names with an "f" prefix, while the four
        /// timestamp identifiers above map to names with a "d" prefix.
        /// </summary>
        internal const string TaxInclusivePriceColumn = "TaxInclusivePrice";
        internal const string TaxExclusivePriceColumn = "TaxExclusivePrice";
        internal const string ShippingTaxInclusivePriceColumn = "ShippingTaxInclusivePrice";
        internal const string ShippingTaxExclusivePriceColumn = "ShippingTaxExclusivePrice";
        internal const string GiftwrapTaxInclusivePriceColumn = "GiftwrapTaxInclusivePrice";
        internal const string GiftwrapTaxExclusivePriceColumn = "GiftwrapTaxExclusivePrice";

        /// <summary>
        /// Same instance as the one handed to the base constructor; every property getter below
        /// reads from it.
        /// </summary>
        private readonly VcsBuchungsdatenPositionenHistory _business;

        /// <summary>
        /// Stores the business object without copying it, so later changes to that object show up
        /// in the getters.
        /// </summary>
        public VcsBuchungsdatenPositionenHistoryViewModel(VcsBuchungsdatenPositionenHistory business) : base(business)
        {
            _business = business;
        }

        /// <summary>
        /// Resolves the property name for a list column in three steps: a null column gives null, a
        /// column whose Identifier is one of the ten constants gives the mapped name, and any other
        /// column gives its PropertyName, with an empty name turned into null. Example: Identifier
        /// "TaxInclusivePrice" returns "fTaxInclusivePrice" whatever PropertyName says; Identifier
        /// "SKU" with PropertyName "SKU" returns "SKU"; Identifier "SKU" with PropertyName ""
        /// returns null.
        /// </summary>
        public static string GetPropertyName(IListViewColumn column)
        {
            if (column == null)
            {
                return null;
            }

            // The custom mapping is checked first, so for the ten listed identifiers the column's
            // own PropertyName is never consulted, even when it is set.
            if (GetCustomColumnName(column.Identifier, out string name))
            {
                return name;
            }

            // Null and empty PropertyName both come back as null, so callers need only one check
            // to tell that no property name is available.
            return string.IsNullOrEmpty(column.PropertyName) ? null : column.PropertyName;
        }

        /// <summary>
        /// Try-pattern lookup: returns true and sets propertyName for the ten known identifiers,
        /// otherwise returns false. A null identifier matches no case and reaches the default
        /// branch, so it also returns false rather than throwing.
        /// </summary>
        private static bool GetCustomColumnName(string identifier, out string propertyName)
        {
            // The out parameter must be assigned on every path; the default branch relies on this
            // initial empty string, which GetPropertyName discards when false is returned.
            propertyName = string.Empty;

            switch (identifier)
            {
                // Timestamp columns: the four UTC identifiers map to their "d"-prefixed names.
                case VerarbeitetUtcColumn:
                    propertyName = "dVerarbeitetUtc";
                    return true;
                case StatusAktualisiertUtcColumn:
                    propertyName = "dStatusAktualisiertUtc";
                    return true;
                case AktualisiertUtcColumn:
                    propertyName = "dAktualisiertUtc";
                    return true;
                case ErstelltUtcColumn:
                    propertyName = "dErstelltUtc";
                    return true;
                // Price columns: only the six mixed-case TaxInclusive/TaxExclusive price
                // identifiers are mapped; the upper-case OURPRICE, SHIPPING and GIFTWRAP
                // properties further down have no entry here.
                case TaxInclusivePriceColumn:
                    propertyName = "fTaxInclusivePrice";
                    return true;
                case TaxExclusivePriceColumn:
                    propertyName = "fTaxExclusivePrice";
                    return true;
                case ShippingTaxInclusivePriceColumn:
                    propertyName = "fShippingTaxInclusivePrice";
                    return true;
                case ShippingTaxExclusivePriceColumn:
                    propertyName = "fShippingTaxExclusivePrice";
                    return true;
                case GiftwrapTaxInclusivePriceColumn:
                    propertyName = "fGiftwrapTaxInclusivePrice";
                    return true;
                case GiftwrapTaxExclusivePriceColumn:
                    propertyName = "fGiftwrapTaxExclusivePrice";
                    return true;
                // Any identifier not listed, including null, leaves propertyName empty and signals
                // the caller to fall back to the column's PropertyName.
                default:
                    return false;
            }
        }

        #region Properties

        /// <summary>
        /// Each property pairs a DataAnnotations Display attribute, whose Name is a key looked up
        /// in MarktplatzAmazonResources, with a ListViewColumn attribute naming the business
        /// property through nameof. Because nameof is checked at compile time, renaming a business
        /// property breaks the build here instead of leaving a stale column name. Properties
        /// without a Visibility argument use the attribute's default.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_OrderId))]
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn(
            nameof(VcsBuchungsdatenPositionenHistory.OrderID))]
        public string OrderID => _business.OrderID;

        /// <summary>
        /// Nullable, so a record without an order date yields null rather than a default date.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_OrderDate))]
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn(
            nameof(VcsBuchungsdatenPositionenHistory.OrderDate))]
        public DateTime? OrderDate => _business.OrderDate;

        /// <summary>
        /// Nullable like OrderDate; a record without a shipment date yields null.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShipmentDate))]
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn(
            nameof(VcsBuchungsdatenPositionenHistory.ShipmentDate))]
        public DateTime? ShipmentDate => _business.ShipmentDate;

        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_TransactionId))]
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn(
            nameof(VcsBuchungsdatenPositionenHistory.TransactionID))]
        public string TransactionID => _business.TransactionID;

        /// <summary>
        /// Its Identifier is not among the mapped constants, so GetPropertyName resolves it through
        /// the column's own PropertyName.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_SKU))]
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn(
            nameof(VcsBuchungsdatenPositionenHistory.SKU))]
        public string SKU => _business.SKU;

        /// <summary>
        /// First column declared with Visibility Optional; the only other ones before TaxRate that
        /// carry it are none, while TaxRate, Currency and every property after them are Optional as
        /// well.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ASIN))]
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn(
            nameof(VcsBuchungsdatenPositionenHistory.ASIN),
            Visibility = ListViewColumnVisibility.Optional)]
        public string ASIN => _business.ASIN;

        /// <summary>
        /// Plain int with no nullable wrapper, so a missing value cannot be told apart from the
        /// business object's own value for it.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_Quantity))]
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn(
            nameof(VcsBuchungsdatenPositionenHistory.Quantity))]
        public int Quantity => _business.Quantity;

        /// <summary>
        /// When a column carries the identifier TaxInclusivePriceColumn, GetPropertyName returns
        /// "fTaxInclusivePrice" for it instead of this property's name.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_TaxInclusivePrice))]
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn(
            nameof(VcsBuchungsdatenPositionenHistory.TaxInclusivePrice))]
        public decimal TaxInclusivePrice => _business.TaxInclusivePrice;

        /// <summary>
        /// Remapped by GetPropertyName to "fTaxExclusivePrice" when the column identifier equals
        /// TaxExclusivePriceColumn.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_TaxExclusivePrice))]
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn(
            nameof(VcsBuchungsdatenPositionenHistory.TaxExclusivePrice))]
        public decimal TaxExclusivePrice => _business.TaxExclusivePrice;

        /// <summary>
        /// Remapped to "fShippingTaxInclusivePrice" for the ShippingTaxInclusivePriceColumn
        /// identifier; distinct from the upper-case SHIPPINGTaxInclusiveSellingPrice further down.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShippingTaxInclusivePrice))]
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn(
            nameof(VcsBuchungsdatenPositionenHistory.ShippingTaxInclusivePrice))]
        public decimal ShippingTaxInclusivePrice => _business.ShippingTaxInclusivePrice;

        /// <summary>
        /// Remapped to "fShippingTaxExclusivePrice" for the ShippingTaxExclusivePriceColumn
        /// identifier.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShippingTaxExclusivePrice))]
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn(
            nameof(VcsBuchungsdatenPositionenHistory.ShippingTaxExclusivePrice))]
        public decimal ShippingTaxExclusivePrice => _business.ShippingTaxExclusivePrice;

        /// <summary>
        /// Remapped to "fGiftwrapTaxInclusivePrice" for the GiftwrapTaxInclusivePriceColumn
        /// identifier; distinct from GIFTWRAPTaxInclusiveSellingPrice below.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_GiftwrapTaxInclusivePrice))]
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn(
            nameof(VcsBuchungsdatenPositionenHistory.GiftwrapTaxInclusivePrice))]
        public decimal GiftwrapTaxInclusivePrice => _business.GiftwrapTaxInclusivePrice;

        /// <summary>
        /// Remapped to "fGiftwrapTaxExclusivePrice" for the GiftwrapTaxExclusivePriceColumn
        /// identifier; last of the six mapped price columns.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_GiftwrapTaxExclusivePrice))]
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn(
            nameof(VcsBuchungsdatenPositionenHistory.GiftwrapTaxExclusivePrice))]
        public decimal GiftwrapTaxExclusivePrice => _business.GiftwrapTaxExclusivePrice;

        /// <summary>
        /// Optional column, like everything after it; read straight from the business object with
        /// no formatting or scaling here.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_TaxRate))]
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn(
            nameof(VcsBuchungsdatenPositionenHistory.TaxRate),
            Visibility = ListViewColumnVisibility.Optional)]
        public decimal TaxRate => _business.TaxRate;

        /// <summary>
        /// Optional column holding the currency text as the business object supplies it.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_Currency))]
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn(
            nameof(VcsBuchungsdatenPositionenHistory.Currency),
            Visibility = ListViewColumnVisibility.Optional)]
        public string Currency => _business.Currency;

        /// <summary>
        /// Start of the upper-case OURPRICE group: the resource keys spell it "Ourprice" while the
        /// property and nameof keep the business object's exact upper-case name, and none of these
        /// has an entry in GetCustomColumnName.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_OurpriceTaxInclusiveSellingPrice))]
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn(
            nameof(VcsBuchungsdatenPositionenHistory.OURPRICETaxInclusiveSellingPrice),
            Visibility = ListViewColumnVisibility.Optional)]
        public decimal OURPRICETaxInclusiveSellingPrice => _business.OURPRICETaxInclusiveSellingPrice;

        /// <summary>
        /// Optional OURPRICE column, resolved through the column's own PropertyName.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_OurpriceTaxAmount))]
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn(
            nameof(VcsBuchungsdatenPositionenHistory.OURPRICETaxAmount),
            Visibility = ListViewColumnVisibility.Optional)]
        public decimal OURPRICETaxAmount => _business.OURPRICETaxAmount;

        /// <summary>
        /// Optional OURPRICE column with no custom mapping.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_OurpriceTaxExclusiveSellingPrice))]
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn(
            nameof(VcsBuchungsdatenPositionenHistory.OURPRICETaxExclusiveSellingPrice),
            Visibility = ListViewColumnVisibility.Optional)]
        public decimal OURPRICETaxExclusiveSellingPrice => _business.OURPRICETaxExclusiveSellingPrice;

        /// <summary>
        /// Optional OURPRICE promo column with no custom mapping.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_OurpriceTaxInclusivePromoAmount))]
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn(
            nameof(VcsBuchungsdatenPositionenHistory.OURPRICETaxInclusivePromoAmount),
            Visibility = ListViewColumnVisibility.Optional)]
        public decimal OURPRICETaxInclusivePromoAmount => _business.OURPRICETaxInclusivePromoAmount;

        /// <summary>
        /// Optional OURPRICE promo tax column with no custom mapping.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_OurpriceTaxAmountPromo))]
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn(
            nameof(VcsBuchungsdatenPositionenHistory.OURPRICETaxAmountPromo),
            Visibility = ListViewColumnVisibility.Optional)]
        public decimal OURPRICETaxAmountPromo => _business.OURPRICETaxAmountPromo;

        /// <summary>
        /// Last of the six OURPRICE columns.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_OurpriceTaxExclusivePromoAmount))]
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn(
            nameof(VcsBuchungsdatenPositionenHistory.OURPRICETaxExclusivePromoAmount),
            Visibility = ListViewColumnVisibility.Optional)]
        public decimal OURPRICETaxExclusivePromoAmount => _business.OURPRICETaxExclusivePromoAmount;

        /// <summary>
        /// Start of the upper-case SHIPPING group, separate from the mixed-case
        /// ShippingTaxInclusivePrice and ShippingTaxExclusivePrice above; only those two are
        /// remapped by GetCustomColumnName.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShippingTaxInclusiveSellingPrice))]
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn(
            nameof(VcsBuchungsdatenPositionenHistory.SHIPPINGTaxInclusiveSellingPrice),
            Visibility = ListViewColumnVisibility.Optional)]
        public decimal SHIPPINGTaxInclusiveSellingPrice => _business.SHIPPINGTaxInclusiveSellingPrice;

        /// <summary>
        /// Optional SHIPPING column resolved through its own PropertyName.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShippingTaxAmount))]
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn(
            nameof(VcsBuchungsdatenPositionenHistory.SHIPPINGTaxAmount),
            Visibility = ListViewColumnVisibility.Optional)]
        public decimal SHIPPINGTaxAmount => _business.SHIPPINGTaxAmount;

        /// <summary>
        /// Optional SHIPPING column with no custom mapping.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShippingTaxExclusiveSellingPrice))]
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn(
            nameof(VcsBuchungsdatenPositionenHistory.SHIPPINGTaxExclusiveSellingPrice),
            Visibility = ListViewColumnVisibility.Optional)]
        public decimal SHIPPINGTaxExclusiveSellingPrice => _business.SHIPPINGTaxExclusiveSellingPrice;

        /// <summary>
        /// Optional SHIPPING promo column with no custom mapping.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShippingTaxInclusivePromoAmount))]
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn(
            nameof(VcsBuchungsdatenPositionenHistory.SHIPPINGTaxInclusivePromoAmount),
            Visibility = ListViewColumnVisibility.Optional)]
        public decimal SHIPPINGTaxInclusivePromoAmount => _business.SHIPPINGTaxInclusivePromoAmount;

        /// <summary>
        /// Optional SHIPPING promo tax column with no custom mapping.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShippingTaxAmountPromo))]
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn(
            nameof(VcsBuchungsdatenPositionenHistory.SHIPPINGTaxAmountPromo),
            Visibility = ListViewColumnVisibility.Optional)]
        public decimal SHIPPINGTaxAmountPromo => _business.SHIPPINGTaxAmountPromo;

        /// <summary>
        /// Last of the six SHIPPING columns.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShippingTaxExclusivePromoAmount))]
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn(
            nameof(VcsBuchungsdatenPositionenHistory.SHIPPINGTaxExclusivePromoAmount),
            Visibility = ListViewColumnVisibility.Optional)]
        public decimal SHIPPINGTaxExclusivePromoAmount => _business.SHIPPINGTaxExclusivePromoAmount;

        /// <summary>
        /// Start of the upper-case GIFTWRAP group, separate from the mixed-case Giftwrap price
        /// properties above; none of these six is remapped.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_GiftwrapTaxInclusiveSellingPrice))]
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn(
            nameof(VcsBuchungsdatenPositionenHistory.GIFTWRAPTaxInclusiveSellingPrice),
            Visibility = ListViewColumnVisibility.Optional)]
        public decimal GIFTWRAPTaxInclusiveSellingPrice => _business.GIFTWRAPTaxInclusiveSellingPrice;

        /// <summary>
        /// Optional GIFTWRAP column resolved through its own PropertyName.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_GiftwrapTaxAmount))]
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn(
            nameof(VcsBuchungsdatenPositionenHistory.GIFTWRAPTaxAmount),
            Visibility = ListViewColumnVisibility.Optional)]
        public decimal GIFTWRAPTaxAmount => _business.GIFTWRAPTaxAmount;

        /// <summary>
        /// Optional GIFTWRAP column with no custom mapping.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_GiftwrapTaxExclusiveSellingPrice))]
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn(
            nameof(VcsBuchungsdatenPositionenHistory.GIFTWRAPTaxExclusiveSellingPrice),
            Visibility = ListViewColumnVisibility.Optional)]
        public decimal GIFTWRAPTaxExclusiveSellingPrice => _business.GIFTWRAPTaxExclusiveSellingPrice;

        /// <summary>
        /// Optional GIFTWRAP promo column with no custom mapping.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_GiftwrapTaxInclusivePromoAmount))]
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn(
            nameof(VcsBuchungsdatenPositionenHistory.GIFTWRAPTaxInclusivePromoAmount),
            Visibility = ListViewColumnVisibility.Optional)]
        public decimal GIFTWRAPTaxInclusivePromoAmount => _business.GIFTWRAPTaxInclusivePromoAmount;

        /// <summary>
        /// Optional GIFTWRAP promo tax column with no custom mapping.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_GiftwrapTaxAmountPromo))]
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn(
            nameof(VcsBuchungsdatenPositionenHistory.GIFTWRAPTaxAmountPromo),
            Visibility = ListViewColumnVisibility.Optional)]
        public decimal GIFTWRAPTaxAmountPromo => _business.GIFTWRAPTaxAmountPromo;

        /// <summary>
        /// Last of the six GIFTWRAP columns.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_GiftwrapTaxExclusivePromoAmount))]
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn(
            nameof(VcsBuchungsdatenPositionenHistory.GIFTWRAPTaxExclusivePromoAmount),
            Visibility = ListViewColumnVisibility.Optional)]
        public decimal GIFTWRAPTaxExclusivePromoAmount => _business.GIFTWRAPTaxExclusivePromoAmount;

        /// <summary>
        /// Optional column with no custom mapping, read straight from the business object.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ConvertedTaxAmount))]
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn(
            nameof(VcsBuchungsdatenPositionenHistory.ConvertedTaxAmount),
            Visibility = ListViewColumnVisibility.Optional)]
        public decimal ConvertedTaxAmount => _business.ConvertedTaxAmount;

        /// <summary>
        /// Non-nullable, unlike the two timestamps after AktualisiertUtc; GetPropertyName maps a
        /// column with the ErstelltUtcColumn identifier to "dErstelltUtc".
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ErstelltUtc))]
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn(
            nameof(VcsBuchungsdatenPositionenHistory.ErstelltUtc),
            Visibility = ListViewColumnVisibility.Optional)]
        public DateTime ErstelltUtc => _business.ErstelltUtc;

        /// <summary>
        /// Non-nullable timestamp; mapped to "dAktualisiertUtc" for the AktualisiertUtcColumn
        /// identifier.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_AktualisiertUtc))]
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn(
            nameof(VcsBuchungsdatenPositionenHistory.AktualisiertUtc),
            Visibility = ListViewColumnVisibility.Optional)]
        public DateTime AktualisiertUtc => _business.AktualisiertUtc;

        /// <summary>
        /// Nullable, so a record without this timestamp yields null; mapped to
        /// "dStatusAktualisiertUtc" for the StatusAktualisiertUtcColumn identifier.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_StatusAktualisiertUtc))]
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn(
            nameof(VcsBuchungsdatenPositionenHistory.StatusAktualisiertUtc),
            Visibility = ListViewColumnVisibility.Optional)]
        public DateTime? StatusAktualisiertUtc => _business.StatusAktualisiertUtc;

        /// <summary>
        /// Nullable like StatusAktualisiertUtc; mapped to "dVerarbeitetUtc" for the
        /// VerarbeitetUtcColumn identifier, the first case checked in the switch.
        /// </summary>
        [Display(
            ResourceType = typeof(MarktplatzAmazonResources),
            Name = nameof(MarktplatzAmazonResources.AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_VerarbeitetUtc))]
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn(
            nameof(VcsBuchungsdatenPositionenHistory.VerarbeitetUtc),
            Visibility = ListViewColumnVisibility.Optional)]
        public DateTime? VerarbeitetUtc => _business.VerarbeitetUtc;

        #endregion Properties
    }
}
