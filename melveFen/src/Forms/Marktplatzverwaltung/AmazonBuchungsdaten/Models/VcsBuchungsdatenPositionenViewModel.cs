/*
 * Exposes one booking-data position to a list view as read-only properties. Each property carries
 * a localized display name from the marketplace resources and a list view column identifier, and
 * many of these columns start hidden. Every getter reads through to the business object stored at
 * construction, so each read returns that object's current value and nothing is cached here. The
 * static GetPropertyName turns a list view column into the property name used for it: identifiers
 * matched by the private switch get a fixed name with a "d" or "f" prefix, and all others fall
 * back to the column's own PropertyName. The global using directives at the top apply to every
 * file in the same compilation, not just this class.
 */
global using CYLATRO;
global using CYLATRO.Ausgabe;
global using CYLATRO.Data.Contracts;
global using CYLATRO.Database;
global using CYLATRO.Wawi.Delivery.Contracts.Domain;
global using CYLATRO.Wawi.Editors.Contracts;
global using CYLATRO.Wawi.FeatureFlags.Core.Contracts;
global using CYLATRO.Wawi.Login.Contracts;
global using CYLATRO.Wawi.Taxes.Types;
global using talteNor;
global using privaNix;
global using System;
global using System.Collections;
global using System.ComponentModel;
global using System.Linq;
global using System.Linq.Expressions;
global using System.Diagnostics;
global using System.Collections.Concurrent;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBuchungsdaten;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using CYLATRO.Framework.Core.Attributes;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Framework.Core.Tools.Attributes;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Retouren.Contracts;
using CYLATRO.Wawi.Sales.Types;
using CYLATRO.Wawi.Customers.Types;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonBuchungsdaten.Models
{
    /// <summary>
    /// Represents View Model <see cref="VcsBuchungsdatenPositionenViewModel"/>
    /// A View Model binds data to a View including all necessary get and set methods for every object' property 
    /// </summary>
    public class VcsBuchungsdatenPositionenViewModel: ViewModelBase<VcsBuchungsdatenPositionenBase>
    {
        #region Constant

        #region PropertyName

        /// <summary>
        /// Identifiers recognised by GetCustomColumnName. Each equals the literal passed to the
        /// ListViewColumn attribute of the property with the same name below, and that is how a
        /// column built from that attribute reaches the custom mapping. The attributes repeat the
        /// text instead of referencing these constants, so a rename must change both, or the column
        /// quietly falls back to its PropertyName.
        /// </summary>
        internal const string VerarbeitetUtcColumn = "VerarbeitetUtc";
        internal const string StatusAktualisiertUtcColumn = "StatusAktualisiertUtc";
        /// <summary>
        /// The four timestamp identifiers map to names with a "d" prefix. They cover
        /// VerarbeitetUtc, StatusAktualisiertUtc, AktualisiertUtc and ErstelltUtc, all of which are
        /// hidden columns further down.
        /// </summary>
        internal const string AktualisiertUtcColumn = "AktualisiertUtc";
        internal const string ErstelltUtcColumn = "ErstelltUtc";
        /// <summary>
        /// The six price identifiers cover only the base, shipping and gift-wrap inclusive and
        /// exclusive prices, and they map to "f"-prefixed names. The upper-case OURPRICE, SHIPPING
        /// and GIFTWRAP columns further down have no constant here, so they take the fallback path.
        /// </summary>
        internal const string TaxInclusivePriceColumn = "TaxInclusivePrice";
        internal const string TaxExclusivePriceColumn = "TaxExclusivePrice";
        internal const string ShippingTaxInclusivePriceColumn = "ShippingTaxInclusivePrice";
        internal const string ShippingTaxExclusivePriceColumn = "ShippingTaxExclusivePrice";
        internal const string GiftwrapTaxInclusivePriceColumn = "GiftwrapTaxInclusivePrice";
        internal const string GiftwrapTaxExclusivePriceColumn = "GiftwrapTaxExclusivePrice";

        #endregion PropertyName

        #endregion Constant

        #region Fields

        /// <summary>
        /// Typed reference to the wrapped position, also handed to the base class. Every property
        /// getter in this class reads from this field. Being readonly, it always refers to the same
        /// object for the view model's lifetime, although that object's values may change between
        /// reads.
        /// </summary>
        private readonly VcsBuchungsdatenPositionenBase _business;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="VcsBuchungsdatenPositionenViewModel"/> class.
        /// </summary>
        /// <param name="business">The Business object if of type <see cref="VcsBuchungsdatenPositionenBase"/>.</param>
        public VcsBuchungsdatenPositionenViewModel(VcsBuchungsdatenPositionenBase business) : base(business)
        { 
            // This constructor does no null check of its own. Because every getter dereferences
            // this field on each read, it must hold a usable business object before any column
            // value is requested.
            _business = business;
        }

        #endregion Constructor

        #region Methods

        #region Static

        /// <summary>
        /// Bestimmt den zugehörigen Spaltennamen (PropertyName) für eine ListView-Spalte.
        /// 
        /// - Für benutzerdefinierte Spalten (definiert in <see cref="GetCustomColumnName"/>) wird der dortige Wert verwendet.
        /// - Für Standardspalten wird der PropertyName der Spalte verwendet.
        /// - Falls keine Spalte übergeben wurde oder kein PropertyName gesetzt ist, wird {null} zurückgegeben.
        /// </summary>
        /// <param name="column">Die ListView-Spalte, deren Spaltenname bestimmt wird.</param>
        public static string GetPropertyName(IListViewColumn column)
        {
            // A null column yields null rather than an exception, the same result as a column
            // without a property name. Callers therefore need only one null check to cover both
            // cases.
            if (column == null) return null;

            // The custom mapping wins over column.PropertyName. For example, a column whose
            // Identifier is "ErstelltUtc" returns "dErstelltUtc" whatever its PropertyName holds.
            // A null Identifier matches no case, takes the default branch and simply continues to
            // the PropertyName check below.
            if (GetCustomColumnName(column.Identifier, out var customPropertyName))
            {
                // Reached only when the lookup returned true. On a false result the out value is
                // string.Empty, and it is discarded without being read.
                return customPropertyName;
            }

            // Normalises an empty PropertyName to null so callers never receive "". For example,
            // Identifier "SKU" with PropertyName "SKU" gives "SKU", while the same identifier with
            // PropertyName "" gives null.
            return string.IsNullOrEmpty(column.PropertyName) ? null : column.PropertyName;
        }

        /// <summary>
        /// Gibt den zugeordneten Spaltennamen für vordefinierte Identifier zurück.
        /// Liefert false, wenn für den Identifier keine Zuordnung hinterlegt ist.
        /// </summary>
        private static bool GetCustomColumnName(string identifier, out string propertyName)
        {
            // An out parameter must be assigned on every path, and this empty string is what
            // remains on a false result. GetPropertyName only reads the value after a true return,
            // so the empty string never reaches its callers.
            propertyName = string.Empty;

            // Matching uses C# string equality, which is ordinal and case-sensitive. "ErstelltUtc"
            // maps, but "erstelltutc" or "ErstelltUTC" hits no case and returns false.
            switch (identifier)
            {
                // Timestamp identifiers map to the same text with a "d" prefix. For example,
                // "VerarbeitetUtc" becomes "dVerarbeitetUtc", which is not the name of the view
                // model property bound to that column.
                case VerarbeitetUtcColumn:
                    propertyName = "dVerarbeitetUtc";
                    return true;
                // "StatusAktualisiertUtc" becomes "dStatusAktualisiertUtc". This is the nullable
                // timestamp of the group, but the mapping ignores the value and depends only on
                // the identifier.
                case StatusAktualisiertUtcColumn:
                    propertyName = "dStatusAktualisiertUtc";
                    return true;
                case AktualisiertUtcColumn:
                    propertyName = "dAktualisiertUtc";
                    return true;
                case ErstelltUtcColumn:
                    propertyName = "dErstelltUtc";
                    return true;
                // Price identifiers get an "f" prefix instead. For example, "TaxInclusivePrice"
                // becomes "fTaxInclusivePrice", again differing from the property name that the
                // list view column is bound to.
                case TaxInclusivePriceColumn:
                    propertyName = "fTaxInclusivePrice";
                    return true;
                case TaxExclusivePriceColumn:
                    propertyName = "fTaxExclusivePrice";
                    return true;
                // Shipping prices follow the same rule, with the prefix placed before the whole
                // identifier. "ShippingTaxInclusivePrice" becomes "fShippingTaxInclusivePrice",
                // and the exclusive variant is handled the same way.
                case ShippingTaxInclusivePriceColumn:
                    propertyName = "fShippingTaxInclusivePrice";
                    return true;
                case ShippingTaxExclusivePriceColumn:
                    propertyName = "fShippingTaxExclusivePrice";
                    return true;
                // Gift-wrap prices complete the mapped set: "GiftwrapTaxInclusivePrice" becomes
                // "fGiftwrapTaxInclusivePrice". The upper-case GIFTWRAP columns are a different
                // identifier and do not reach this case.
                case GiftwrapTaxInclusivePriceColumn:
                    propertyName = "fGiftwrapTaxInclusivePrice";
                    return true;
                case GiftwrapTaxExclusivePriceColumn:
                    propertyName = "fGiftwrapTaxExclusivePrice";
                    return true;
                // Every other identifier returns false, so GetPropertyName uses the column's own
                // PropertyName. This includes OrderID, Quantity, Currency, TaxRate and all
                // upper-case OURPRICE, SHIPPING and GIFTWRAP columns. Adding a case here changes
                // the name reported for that column to every caller of GetPropertyName.
                default:
                    return false;
            }
        }

        #endregion Static

        #endregion Methods

        #region Properties

        #region [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_OrderId")]
        /// <summary>
        /// Value property "OrderID".
        /// </summary>

        [Display(ResourceType = typeof(global::melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_OrderId")]
        [ListViewColumn("OrderID")]
        public string OrderID
        {
            // Read-only pass-through: with no setter, the list view cannot write back, and the
            // value comes from the business object each time the getter runs. The identifier
            // "OrderID" has no custom mapping, so GetPropertyName returns the column's
            // PropertyName for it.
            get
            {
                return _business.OrderID;
            }
        }
        #endregion

        #region [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_OrderDate")]
        /// <summary>
        /// Value property "OrderDate".
        /// </summary>

        [Display(ResourceType = typeof(global::melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_OrderDate")]
        [ListViewColumn("OrderDate")]
        public DateTime? OrderDate
        {
            // Nullable, so a position without an order date yields null rather than a default
            // DateTime. The identifier "OrderDate" is not in the switch and takes the fallback
            // path.
            get
            {
                return _business.OrderDate;
            }
        }
        #endregion

        #region [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShipmentDate")]
        /// <summary>
        /// Value property "ShipmentDate".
        /// </summary>

        [Display(ResourceType = typeof(global::melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShipmentDate")]
        [ListViewColumn("ShipmentDate")]
        public DateTime? ShipmentDate
        {
            // Also nullable, and returned exactly as the business object holds it, with no
            // time-zone or date conversion in this class.
            get
            {
                return _business.ShipmentDate;
            }
        }
        #endregion

        #region [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_TransactionId")]
        /// <summary>
        /// Value property "TransactionID".
        /// </summary>

        [Display(ResourceType = typeof(global::melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_TransactionId")]
        [ListViewColumn("TransactionID")]
        public string TransactionID
        {
            // Visible by default. Its identifier takes the fallback path in GetPropertyName.
            get
            {
                return _business.TransactionID;
            }
        }
        #endregion

        #region [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_SKU")]
        /// <summary>
        /// Value property "SKU".
        /// </summary>

        [Display(ResourceType = typeof(global::melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_SKU")]
        [ListViewColumn("SKU")]
        public string SKU
        {
            // Visible by default, and returned unchanged from the business object. A null there
            // reaches the list view as null.
            get
            {
                return _business.SKU;
            }
        }
        #endregion

        #region [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ASIN")]
        /// <summary>
        /// Value property "ASIN".
        /// </summary>

        [Display(ResourceType = typeof(global::melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ASIN")]
        [ListViewColumn("ASIN", Visibility = ListViewColumnVisibility.Hidden)]
        public string ASIN
        {
            // Starts hidden through the attribute's Visibility setting. The property is still
            // bound and readable like the visible ones; only its initial display differs.
            get
            {
                return _business.ASIN;
            }
        }
        #endregion

        #region [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_Quantity")]
        /// <summary>
        /// Value property "Quantity".
        /// </summary>

        [Display(ResourceType = typeof(global::melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_Quantity")]
        [ListViewColumn("Quantity")]
        public int Quantity
        {
            // Non-nullable int, so this column has no missing state. An unset quantity in the
            // business object appears as whatever int value it holds there.
            get
            {
                return _business.Quantity;
            }
        }
        #endregion

        #region [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_TaxInclusivePrice")]
        /// <summary>
        /// Value property "TaxInclusivePrice".
        /// </summary>

        [Display(ResourceType = typeof(global::melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_TaxInclusivePrice")]
        [ListViewColumn("TaxInclusivePrice")]
        public decimal TaxInclusivePrice
        {
            // The identifier equals TaxInclusivePriceColumn, so GetPropertyName reports
            // "fTaxInclusivePrice" for this column instead of the property name
            // "TaxInclusivePrice". This is one of the columns visible by default.
            get
            {
                return _business.TaxInclusivePrice;
            }
        }
        #endregion

        #region [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_TaxExclusivePrice")]
        /// <summary>
        /// Value property "TaxExclusivePrice".
        /// </summary>

        [Display(ResourceType = typeof(global::melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_TaxExclusivePrice")]
        [ListViewColumn("TaxExclusivePrice")]
        public decimal TaxExclusivePrice
        {
            // Mapped by TaxExclusivePriceColumn to "fTaxExclusivePrice", and visible by default
            // like its inclusive counterpart.
            get
            {
                return _business.TaxExclusivePrice;
            }
        }
        #endregion

        #region [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShippingTaxInclusivePrice")]
        /// <summary>
        /// Value property "ShippingTaxInclusivePrice".
        /// </summary>

        [Display(ResourceType = typeof(global::melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShippingTaxInclusivePrice")]
        [ListViewColumn("ShippingTaxInclusivePrice")]
        public decimal ShippingTaxInclusivePrice
        {
            // Mapped to "fShippingTaxInclusivePrice". Despite the similar name, this is distinct
            // from the hidden SHIPPINGTaxInclusiveSellingPrice column further down, which has no
            // mapping.
            get
            {
                return _business.ShippingTaxInclusivePrice;
            }
        }
        #endregion

        #region [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShippingTaxExclusivePrice")]
        /// <summary>
        /// Value property "ShippingTaxExclusivePrice".
        /// </summary>

        [Display(ResourceType = typeof(global::melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShippingTaxExclusivePrice")]
        [ListViewColumn("ShippingTaxExclusivePrice")]
        public decimal ShippingTaxExclusivePrice
        {
            // Mapped to "fShippingTaxExclusivePrice", and visible by default.
            get
            {
                return _business.ShippingTaxExclusivePrice;
            }
        }
        #endregion

        #region [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_GiftwrapTaxInclusivePrice")]
        /// <summary>
        /// Value property "GiftwrapTaxInclusivePrice".
        /// </summary>

        [Display(ResourceType = typeof(global::melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_GiftwrapTaxInclusivePrice")]
        [ListViewColumn("GiftwrapTaxInclusivePrice")]
        public decimal GiftwrapTaxInclusivePrice
        {
            // Mapped to "fGiftwrapTaxInclusivePrice". Only this mixed-case identifier is in the
            // switch; the upper-case GIFTWRAP variants are not.
            get
            {
                return _business.GiftwrapTaxInclusivePrice;
            }
        }
        #endregion

        #region [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_GiftwrapTaxExclusivePrice")]
        /// <summary>
        /// Value property "GiftwrapTaxExclusivePrice".
        /// </summary>

        [Display(ResourceType = typeof(global::melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_GiftwrapTaxExclusivePrice")]
        [ListViewColumn("GiftwrapTaxExclusivePrice")]
        public decimal GiftwrapTaxExclusivePrice
        {
            // Mapped to "fGiftwrapTaxExclusivePrice". This is the last of the six price columns
            // with a custom name and the last column visible by default.
            get
            {
                return _business.GiftwrapTaxExclusivePrice;
            }
        }
        #endregion

        #region [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_TaxRate")]
        /// <summary>
        /// Value property "TaxRate".
        /// </summary>

        [Display(ResourceType = typeof(global::melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_TaxRate")]
        [ListViewColumn("TaxRate", Visibility = ListViewColumnVisibility.Hidden)]
        public decimal TaxRate
        {
            // Hidden, and returned as a raw decimal. Its scale or unit is whatever the business
            // object stores, because nothing here formats or converts it.
            get
            {
                return _business.TaxRate;
            }
        }
        #endregion

        #region [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_Currency")]
        /// <summary>
        /// Value property "Currency".
        /// </summary>

        [Display(ResourceType = typeof(global::melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_Currency")]
        [ListViewColumn("Currency", Visibility = ListViewColumnVisibility.Hidden)]
        public string Currency
        {
            // Hidden by default. The decimal amounts of the row carry no currency of their own,
            // and this string is exposed alongside them unchanged.
            get
            {
                return _business.Currency;
            }
        }
        #endregion

        #region [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_OurpriceTaxInclusiveSellingPrice")]
        /// <summary>
        /// Value property "OURPRICETaxInclusiveSellingPrice".
        /// </summary>

        [Display(ResourceType = typeof(global::melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_OurpriceTaxInclusiveSellingPrice")]
        [ListViewColumn("OURPRICETaxInclusiveSellingPrice", Visibility = ListViewColumnVisibility.Hidden)]
        public decimal OURPRICETaxInclusiveSellingPrice
        {
            // The first of the upper-case OURPRICE columns, which are all hidden. None of them has
            // a constant or a switch case, so each resolves through the column's own PropertyName.
            get
            {
                return _business.OURPRICETaxInclusiveSellingPrice;
            }
        }
        #endregion

        #region [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_OurpriceTaxAmount")]
        /// <summary>
        /// Value property "OURPRICETaxAmount".
        /// </summary>

        [Display(ResourceType = typeof(global::melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_OurpriceTaxAmount")]
        [ListViewColumn("OURPRICETaxAmount", Visibility = ListViewColumnVisibility.Hidden)]
        public decimal OURPRICETaxAmount
        {
            // Hidden pass-through. Like the other OURPRICE columns, no value is derived from the
            // neighbouring prices here.
            get
            {
                return _business.OURPRICETaxAmount;
            }
        }
        #endregion

        #region [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_OurpriceTaxExclusiveSellingPrice")]
        /// <summary>
        /// Value property "OURPRICETaxExclusiveSellingPrice".
        /// </summary>

        [Display(ResourceType = typeof(global::melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_OurpriceTaxExclusiveSellingPrice")]
        [ListViewColumn("OURPRICETaxExclusiveSellingPrice", Visibility = ListViewColumnVisibility.Hidden)]
        public decimal OURPRICETaxExclusiveSellingPrice
        {
            // Hidden, and read straight from the business object. No relation to the inclusive
            // price or the tax amount is checked or computed in this class.
            get
            {
                return _business.OURPRICETaxExclusiveSellingPrice;
            }
        }
        #endregion

        #region [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_OurpriceTaxInclusivePromoAmount")]
        /// <summary>
        /// Value property "OURPRICETaxInclusivePromoAmount".
        /// </summary>

        [Display(ResourceType = typeof(global::melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_OurpriceTaxInclusivePromoAmount")]
        [ListViewColumn("OURPRICETaxInclusivePromoAmount", Visibility = ListViewColumnVisibility.Hidden)]
        public decimal OURPRICETaxInclusivePromoAmount
        {
            // Hidden promo amount. Every OURPRICE promo column is returned as stored, including
            // its sign.
            get
            {
                return _business.OURPRICETaxInclusivePromoAmount;
            }
        }
        #endregion

        #region [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_OurpriceTaxAmountPromo")]
        /// <summary>
        /// Value property "OURPRICETaxAmountPromo".
        /// </summary>

        [Display(ResourceType = typeof(global::melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_OurpriceTaxAmountPromo")]
        [ListViewColumn("OURPRICETaxAmountPromo", Visibility = ListViewColumnVisibility.Hidden)]
        public decimal OURPRICETaxAmountPromo
        {
            // Hidden pass-through with no custom mapping.
            get
            {
                return _business.OURPRICETaxAmountPromo;
            }
        }
        #endregion

        #region [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_OurpriceTaxExclusivePromoAmount")]
        /// <summary>
        /// Value property "OURPRICETaxExclusivePromoAmount".
        /// </summary>

        [Display(ResourceType = typeof(global::melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_OurpriceTaxExclusivePromoAmount")]
        [ListViewColumn("OURPRICETaxExclusivePromoAmount", Visibility = ListViewColumnVisibility.Hidden)]
        public decimal OURPRICETaxExclusivePromoAmount
        {
            // Hidden, and the last of the OURPRICE group.
            get
            {
                return _business.OURPRICETaxExclusivePromoAmount;
            }
        }
        #endregion

        #region [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShippingTaxInclusiveSellingPrice")]
        /// <summary>
        /// Value property "SHIPPINGTaxInclusiveSellingPrice".
        /// </summary>

        [Display(ResourceType = typeof(global::melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShippingTaxInclusiveSellingPrice")]
        [ListViewColumn("SHIPPINGTaxInclusiveSellingPrice", Visibility = ListViewColumnVisibility.Hidden)]
        public decimal SHIPPINGTaxInclusiveSellingPrice
        {
            // Starts the upper-case SHIPPING group. Its identifier differs from
            // ShippingTaxInclusivePriceColumn in case and suffix, so the ordinal switch does not
            // match it and it uses the fallback path.
            get
            {
                return _business.SHIPPINGTaxInclusiveSellingPrice;
            }
        }
        #endregion

        #region [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShippingTaxAmount")]
        /// <summary>
        /// Value property "SHIPPINGTaxAmount".
        /// </summary>

        [Display(ResourceType = typeof(global::melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShippingTaxAmount")]
        [ListViewColumn("SHIPPINGTaxAmount", Visibility = ListViewColumnVisibility.Hidden)]
        public decimal SHIPPINGTaxAmount
        {
            // Hidden pass-through with no custom mapping.
            get
            {
                return _business.SHIPPINGTaxAmount;
            }
        }
        #endregion

        #region [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShippingTaxExclusiveSellingPrice")]
        /// <summary>
        /// Value property "SHIPPINGTaxExclusiveSellingPrice".
        /// </summary>

        [Display(ResourceType = typeof(global::melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShippingTaxExclusiveSellingPrice")]
        [ListViewColumn("SHIPPINGTaxExclusiveSellingPrice", Visibility = ListViewColumnVisibility.Hidden)]
        public decimal SHIPPINGTaxExclusiveSellingPrice
        {
            // Hidden, and read directly from the business object.
            get
            {
                return _business.SHIPPINGTaxExclusiveSellingPrice;
            }
        }
        #endregion

        #region [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShippingTaxInclusivePromoAmount")]
        /// <summary>
        /// Value property "SHIPPINGTaxInclusivePromoAmount".
        /// </summary>

        [Display(ResourceType = typeof(global::melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShippingTaxInclusivePromoAmount")]
        [ListViewColumn("SHIPPINGTaxInclusivePromoAmount", Visibility = ListViewColumnVisibility.Hidden)]
        public decimal SHIPPINGTaxInclusivePromoAmount
        {
            // Hidden promo amount, returned as stored.
            get
            {
                return _business.SHIPPINGTaxInclusivePromoAmount;
            }
        }
        #endregion

        #region [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShippingTaxAmountPromo")]
        /// <summary>
        /// Value property "SHIPPINGTaxAmountPromo".
        /// </summary>

        [Display(ResourceType = typeof(global::melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShippingTaxAmountPromo")]
        [ListViewColumn("SHIPPINGTaxAmountPromo", Visibility = ListViewColumnVisibility.Hidden)]
        public decimal SHIPPINGTaxAmountPromo
        {
            // Hidden pass-through.
            get
            {
                return _business.SHIPPINGTaxAmountPromo;
            }
        }
        #endregion

        #region [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShippingTaxExclusivePromoAmount")]
        /// <summary>
        /// Value property "SHIPPINGTaxExclusivePromoAmount".
        /// </summary>

        [Display(ResourceType = typeof(global::melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ShippingTaxExclusivePromoAmount")]
        [ListViewColumn("SHIPPINGTaxExclusivePromoAmount", Visibility = ListViewColumnVisibility.Hidden)]
        public decimal SHIPPINGTaxExclusivePromoAmount
        {
            // Hidden, and the last of the SHIPPING group.
            get
            {
                return _business.SHIPPINGTaxExclusivePromoAmount;
            }
        }
        #endregion

        #region [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_GiftwrapTaxInclusiveSellingPrice")]
        /// <summary>
        /// Value property "GIFTWRAPTaxInclusiveSellingPrice".
        /// </summary>

        [Display(ResourceType = typeof(global::melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_GiftwrapTaxInclusiveSellingPrice")]
        [ListViewColumn("GIFTWRAPTaxInclusiveSellingPrice", Visibility = ListViewColumnVisibility.Hidden)]
        public decimal GIFTWRAPTaxInclusiveSellingPrice
        {
            // Starts the upper-case GIFTWRAP group. Because the switch compares case-sensitively,
            // "GIFTWRAP..." never matches the mixed-case gift-wrap constants and always falls
            // back.
            get
            {
                return _business.GIFTWRAPTaxInclusiveSellingPrice;
            }
        }
        #endregion

        #region [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_GiftwrapTaxAmount")]
        /// <summary>
        /// Value property "GIFTWRAPTaxAmount".
        /// </summary>

        [Display(ResourceType = typeof(global::melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_GiftwrapTaxAmount")]
        [ListViewColumn("GIFTWRAPTaxAmount", Visibility = ListViewColumnVisibility.Hidden)]
        public decimal GIFTWRAPTaxAmount
        {
            // Hidden pass-through with no custom mapping.
            get
            {
                return _business.GIFTWRAPTaxAmount;
            }
        }
        #endregion

        #region [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_GiftwrapTaxExclusiveSellingPrice")]
        /// <summary>
        /// Value property "GIFTWRAPTaxExclusiveSellingPrice".
        /// </summary>

        [Display(ResourceType = typeof(global::melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_GiftwrapTaxExclusiveSellingPrice")]
        [ListViewColumn("GIFTWRAPTaxExclusiveSellingPrice", Visibility = ListViewColumnVisibility.Hidden)]
        public decimal GIFTWRAPTaxExclusiveSellingPrice
        {
            // Hidden, and read directly from the business object.
            get
            {
                return _business.GIFTWRAPTaxExclusiveSellingPrice;
            }
        }
        #endregion

        #region [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_GiftwrapTaxInclusivePromoAmount")]
        /// <summary>
        /// Value property "GIFTWRAPTaxInclusivePromoAmount".
        /// </summary>

        [Display(ResourceType = typeof(global::melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_GiftwrapTaxInclusivePromoAmount")]
        [ListViewColumn("GIFTWRAPTaxInclusivePromoAmount", Visibility = ListViewColumnVisibility.Hidden)]
        public decimal GIFTWRAPTaxInclusivePromoAmount
        {
            // Hidden promo amount, returned as stored.
            get
            {
                return _business.GIFTWRAPTaxInclusivePromoAmount;
            }
        }
        #endregion

        #region [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_GiftwrapTaxAmountPromo")]
        /// <summary>
        /// Value property "GIFTWRAPTaxAmountPromo".
        /// </summary>

        [Display(ResourceType = typeof(global::melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_GiftwrapTaxAmountPromo")]
        [ListViewColumn("GIFTWRAPTaxAmountPromo", Visibility = ListViewColumnVisibility.Hidden)]
        public decimal GIFTWRAPTaxAmountPromo
        {
            // Hidden pass-through.
            get
            {
                return _business.GIFTWRAPTaxAmountPromo;
            }
        }
        #endregion

        #region [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_GiftwrapTaxExclusivePromoAmount")]
        /// <summary>
        /// Value property "GIFTWRAPTaxExclusivePromoAmount".
        /// </summary>

        [Display(ResourceType = typeof(global::melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_GiftwrapTaxExclusivePromoAmount")]
        [ListViewColumn("GIFTWRAPTaxExclusivePromoAmount", Visibility = ListViewColumnVisibility.Hidden)]
        public decimal GIFTWRAPTaxExclusivePromoAmount
        {
            // Hidden, and the last of the GIFTWRAP group.
            get
            {
                return _business.GIFTWRAPTaxExclusivePromoAmount;
            }
        }
        #endregion

        #region [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ConvertedTaxAmount")]
        /// <summary>
        /// Value property "ConvertedTaxAmount".
        /// </summary>

        [Display(ResourceType = typeof(global::melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ConvertedTaxAmount")]
        [ListViewColumn("ConvertedTaxAmount", Visibility = ListViewColumnVisibility.Hidden)]
        public decimal ConvertedTaxAmount
        {
            // Hidden. The value is returned as the business object holds it; no conversion happens
            // in this class despite the name.
            get
            {
                return _business.ConvertedTaxAmount;
            }
        }
        #endregion

        #region [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ErstelltUtc")]
        /// <summary>
        /// Value property "ErstelltUtc".
        /// </summary>

        [Display(ResourceType = typeof(global::melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_ErstelltUtc")]
        [ListViewColumn("ErstelltUtc", Visibility = ListViewColumnVisibility.Hidden)]
        public DateTime ErstelltUtc
        {
            // Non-nullable DateTime, always holding a value. The identifier matches
            // ErstelltUtcColumn, so GetPropertyName reports "dErstelltUtc" for this column.
            get
            {
                return _business.ErstelltUtc;
            }
        }
        #endregion

        #region [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_AktualisiertUtc")]
        /// <summary>
        /// Value property "AktualisiertUtc".
        /// </summary>

        [Display(ResourceType = typeof(global::melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_AktualisiertUtc")]
        [ListViewColumn("AktualisiertUtc", Visibility = ListViewColumnVisibility.Hidden)]
        public DateTime AktualisiertUtc
        {
            // Non-nullable like ErstelltUtc, and mapped through AktualisiertUtcColumn to
            // "dAktualisiertUtc".
            get
            {
                return _business.AktualisiertUtc;
            }
        }
        #endregion

        #region [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_StatusAktualisiertUtc")]
        /// <summary>
        /// Value property "StatusAktualisiertUtc".
        /// </summary>

        [Display(ResourceType = typeof(global::melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_StatusAktualisiertUtc")]
        [ListViewColumn("StatusAktualisiertUtc", Visibility = ListViewColumnVisibility.Hidden)]
        public DateTime? StatusAktualisiertUtc
        {
            // Nullable, so a position whose status has no recorded update returns null. The column
            // still maps to "dStatusAktualisiertUtc".
            get
            {
                return _business.StatusAktualisiertUtc;
            }
        }
        #endregion

        #region [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_VerarbeitetUtc")]
        /// <summary>
        /// Value property "VerarbeitetUtc".
        /// </summary>

        [Display(ResourceType = typeof(global::melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzAmazonResources), Name = "AmazonVcsBuchungsdaten_Positionen_ListViewColumn_DisplayAttribute_VerarbeitetUtc")]
        [ListViewColumn("VerarbeitetUtc", Visibility = ListViewColumnVisibility.Hidden)]
        public DateTime? VerarbeitetUtc
        {
            // Nullable, returning null while the business object has no processing time. This is
            // the last of the four timestamp columns, and it maps to "dVerarbeitetUtc".
            get
            {
                return _business.VerarbeitetUtc;
            }
        }
        #endregion

        #endregion
    }
}
