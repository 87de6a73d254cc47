/*
 * Wraps an Amazon reconciliation order business object as a read-only row for a list view. Each
 * exposed property reads straight through to the wrapped object, and its attributes give the
 * column caption, width, visibility or default sort, with display names taken from the Amazon
 * marketplace resources. CompareTo orders rows by order number but treats rows with the same Id as
 * equal. A static helper turns a column's property name into a non-empty string or null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonAbgleichBestellungsListe;
using SortOrder = System.Windows.Forms.SortOrder;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonAbgleichBestellungsListe.Models;

/// <summary>
/// Row type for the reconciliation order list. IComparable lets row collections be sorted without a
/// separate comparer, using the rules in CompareTo.
/// </summary>
public class AmazonAbgleichBestellungViewModel : OverfillViewModelBase<AmazonAbgleichBestellungBase>, IComparable
{
    /// <summary>
    /// Typed reference to the same object handed to the base class. Every getter below reads
    /// through it on each access, so a row shows the object's current values rather than a copy
    /// taken at construction.
    /// </summary>
    private readonly AmazonAbgleichBestellungBase _amazonAbgleichBestellungBase;

    /// <summary>
    /// No null check is made here. A null business object would only fail later, when a property
    /// getter is read.
    /// </summary>
    public AmazonAbgleichBestellungViewModel(AmazonAbgleichBestellungBase business)
        : base(business)
    {
        _amazonAbgleichBestellungBase = business;
    }

    /// <summary>
    /// Hidden column. Its value is still used by CompareTo to decide whether two rows stand for the
    /// same record.
    /// </summary>
    [ListViewColumn("ID", Width = 100, Visibility = ListViewColumnVisibility.Hidden)]
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "ListViewColumn_DisplayAttribute_ID")]
    public int Id => _amazonAbgleichBestellungBase.Id;

    /// <summary>
    /// Carries no ListViewColumn or Display attribute, unlike the surrounding properties, so it is
    /// exposed to code but not declared as a list column.
    /// </summary>
    public int AmazonBestellungId => _amazonAbgleichBestellungBase.AmazonBestellungId;

    /// <summary>
    /// The only column declared with an ascending sort order. CompareTo also falls back to this
    /// value, so the declared column sort and the IComparable order agree.
    /// </summary>
    [ListViewColumn("Bestellnummer Amazon", Width = 100, SortOrder = SortOrder.Ascending)]
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "ListViewColumn_DisplayAttribute_Bestellnummer_Amazon")]
    public string OrderId => _amazonAbgleichBestellungBase.OrderId;

    [ListViewColumn("Käufer", Width = 100)]
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "ListViewColumn_DisplayAttribute_Kaeufer")]
    public string BuyerName => _amazonAbgleichBestellungBase.BuyerName;

    [ListViewColumn("Käufer eMail", Width = 100)]
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "ListViewColumn_DisplayAttribute_Kaeufer_eMail_Klein")]
    public string BuyerEmail => _amazonAbgleichBestellungBase.BuyerEmail;

    [ListViewColumn("Käufer Tel", Width = 100)]
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "ListViewColumn_DisplayAttribute_Kaeufer_Tel")]
    public string BuyerPhonenumber => _amazonAbgleichBestellungBase.BuyerPhonenumber;

    [ListViewColumn("Rechnungsadresse1", Width = 100)]
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "ListViewColumn_DisplayAttribute_Rechnungsadresse1")]
    public string Billaddress1 => _amazonAbgleichBestellungBase.Billaddress1;

    [ListViewColumn("Rechnungsadresse2", Width = 100)]
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "ListViewColumn_DisplayAttribute_Rechnungsadresse2")]
    public string Billaddress2 => _amazonAbgleichBestellungBase.Billaddress2;

    [ListViewColumn("Rechnungsadresse3", Width = 100)]
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "ListViewColumn_DisplayAttribute_Rechnungsadresse3")]
    public string Billaddress3 => _amazonAbgleichBestellungBase.Billaddress3;

    [ListViewColumn("RA-Ort", Width = 100)]
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "ListViewColumn_DisplayAttribute_RA_Ort")]
    public string BillCity => _amazonAbgleichBestellungBase.BillCity;

    [ListViewColumn("RA-Bundesland", Width = 100)]
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "ListViewColumn_DisplayAttribute_RA_Bundesland")]
    public string BillState => _amazonAbgleichBestellungBase.BillState;

    [ListViewColumn("RA-PLZ", Width = 100)]
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "ListViewColumn_DisplayAttribute_RA_PLZ")]
    public string BillPostalcode => _amazonAbgleichBestellungBase.BillPostalcode;

    [ListViewColumn("RA-Land", Width = 100)]
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "ListViewColumn_DisplayAttribute_RA_Land")]
    public string BillCountry => _amazonAbgleichBestellungBase.BillCountry;

    [ListViewColumn("Empfänger", Width = 100)]
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "ListViewColumn_DisplayAttribute_Empfaenger")]
    public string RecipientName => _amazonAbgleichBestellungBase.RecipientName;

    [ListViewColumn("Lieferadresse1", Width = 100)]
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "ListViewColumn_DisplayAttribute_Lieferadresse1")]
    public string ShipAddress1 => _amazonAbgleichBestellungBase.ShipAddress1;

    [ListViewColumn("Lieferadresse2", Width = 100)]
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "ListViewColumn_DisplayAttribute_Lieferadresse2")]
    public string Shipaddress2 => _amazonAbgleichBestellungBase.Shipaddress2;

    [ListViewColumn("Lieferadresse3", Width = 100)]
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "ListViewColumn_DisplayAttribute_Lieferadresse3")]
    public string Shipaddress3 => _amazonAbgleichBestellungBase.Shipaddress3;

    [ListViewColumn("LA-Ort", Width = 100)]
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "ListViewColumn_DisplayAttribute_LA_Ort")]
    public string ShipCity => _amazonAbgleichBestellungBase.ShipCity;

    [ListViewColumn("LA-Bundesland", Width = 100)]
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "ListViewColumn_DisplayAttribute_LA_Bundesland")]
    public string ShipState => _amazonAbgleichBestellungBase.ShipState;

    [ListViewColumn("LA-PLZ", Width = 100)]
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "ListViewColumn_DisplayAttribute_LA_PLZ")]
    public string ShipPostalcode => _amazonAbgleichBestellungBase.ShipPostalcode;

    [ListViewColumn("LA-Land", Width = 100)]
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "ListViewColumn_DisplayAttribute_LA_Land")]
    public string ShipCountry => _amazonAbgleichBestellungBase.ShipCountry;

    [ListViewColumn("Empfänger Tel", Width = 100)]
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "ListViewColumn_DisplayAttribute_Empfaenger_Tel")]
    public string ShipPhonenumber => _amazonAbgleichBestellungBase.ShipPhonenumber;

    [ListViewColumn("Währung", Width = 100)]
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "ListViewColumn_DisplayAttribute_Waehrung")]
    public string Currency => _amazonAbgleichBestellungBase.Currency;

    [ListViewColumn("Versandservice", Width = 100)]
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "ListViewColumn_DisplayAttribute_Versandservice")]
    public string Shipserviceleve => _amazonAbgleichBestellungBase.Shipserviceleve;

    /// <summary>
    /// A decimal, unlike the text columns around it, so it sorts and formats as a number.
    /// </summary>
    [ListViewColumn("Aktionsartikel", Width = 100)]
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "ListViewColumn_DisplayAttribute_Aktionsartikel")]
    public decimal ItemPromotionDiscount => _amazonAbgleichBestellungBase.ItemPromotionDiscount;

    [ListViewColumn("Aktionsartikel ID", Width = 100)]
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "ListViewColumn_DisplayAttribute_Aktionsartikel_ID")]
    public string ItemPromotionId => _amazonAbgleichBestellungBase.ItemPromotionId;

    [ListViewColumn("Aktionsversand ID", Width = 100)]
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "ListViewColumn_DisplayAttribute_Aktionsversand_ID")]
    public string ShippromotionId => _amazonAbgleichBestellungBase.ShippromotionId;

    /// <summary>
    /// Nullable, so rows can exist without a payment date and the column must handle empty values.
    /// </summary>
    [ListViewColumn("Zahlungsdatum", Width = 100)]
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "ListViewColumn_DisplayAttribute_Zahlungsdatum")]
    public DateTime? PaymentsDate => _amazonAbgleichBestellungBase.PaymentsDate;

    [ListViewColumn("Kaufdatum", Width = 100)]
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "ListViewColumn_DisplayAttribute_Kaufdatum")]
    public DateTime? PurchaseDate => _amazonAbgleichBestellungBase.PurchaseDate;

    /// <summary>
    /// The property is named Erstellt, but its caption reads as an import timestamp. Search by the
    /// property name when tracing it back to the business object.
    /// </summary>
    [ListViewColumn("Importiert am", Width = 100)]
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "ListViewColumn_DisplayAttribute_Importiert_am")]
    public DateTime? Erstellt => _amazonAbgleichBestellungBase.Erstellt;

    [ListViewColumn("Account", Width = 100)]
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "ListViewColumn_DisplayAttribute_Account")]
    // ReSharper disable once UnusedMember.Global
    public string Name => _amazonAbgleichBestellungBase.Name;

    /// <summary>
    /// Returns 0 for the same Id, otherwise the culture-aware order of OrderId. For example, rows
    /// with Ids 1 and 2 and OrderIds "A" and "B" give a negative result. Rows with Id 5 on both
    /// sides give 0 whatever their OrderIds are.
    /// </summary>
    public int CompareTo(object obj)
    {
        // The pattern test also fails for null. Comparing against null or any other type therefore
        // throws InvalidOperationException instead of returning a sign.
        if (obj is not AmazonAbgleichBestellungViewModel objBase)
        {
            throw new InvalidOperationException($"Objekt vom Typ {nameof(AmazonAbgleichBestellungViewModel)} erwartet!");
        }

        // The Id check runs first, so one record reached through two wrappers counts as equal even
        // if its OrderId text differs between them.
        if (Id == objBase.Id)
        {
            return 0;
        }

        // Two different Ids with equal OrderIds also give 0, so such rows keep no defined relative
        // order. string.Compare ranks a null OrderId before any non-null one, and results depend
        // on the current thread culture.
        return string.Compare(OrderId, objBase.OrderId, StringComparison.CurrentCulture);
    }


    // ReSharper disable once UnusedMember.Global
    public static string GetPropertyName(IListViewColumn column)
    {
        // A missing column yields null instead of throwing, matching how an empty name is treated
        // below.
        if (column == null)
        {
            return null;
        }

        // Both null and empty property names come back as null, so callers only need one null
        // check to detect a column without a bound property.
        return string.IsNullOrEmpty(column.PropertyName) ? null : column.PropertyName;
    }
}
