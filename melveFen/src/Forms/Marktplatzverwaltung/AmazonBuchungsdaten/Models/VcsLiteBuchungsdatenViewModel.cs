/*
 * Wraps one VCS Lite booking-data business object for display as a row in a list view. Each column
 * property reads straight through to the wrapped object on every access, so values are never a
 * snapshot. Status is derived from timestamps and flags. BeforeRender uses that status and
 * Schweregrad to colour the row. GetPropertyName translates a list column's identifier into the
 * property name the query object uses, and CompareTo orders rows by identifier and then by user
 * id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using CYLATRO.Data.Contracts.TransferObjects.Amazon.Buchungsdaten;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.Enums.Documents;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBuchungsdaten;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonBuchungsdaten.Models;

/// <summary>
/// Sorting goes through the IComparable implementation (CompareTo). Row colouring goes through the
/// IListViewCustomRendering implementation (BeforeRender).
/// </summary>
public class VcsLiteBuchungsdatenViewModel : ViewModelBase<VcsLiteBuchungsdatenBase>, IComparable, IListViewCustomRendering
{
    /// <summary>
    /// This is the same instance handed to the base constructor. Every pass-through property below
    /// reads from it at call time.
    /// </summary>
    private readonly VcsLiteBuchungsdatenBase _business;

    /// <summary>
    /// These identifiers appear both in the ListViewColumn attributes and in GetPropertyName, so
    /// renaming one without the other breaks the column-to-query mapping.
    /// </summary>
    internal const string UserIdColumn = "UserId";
    internal const string IdentifierColumn = "Identifier";
    internal const string DocumentTypeColumn = "nBuchungsdatenDocumenttyp";
    internal const string OrderIdsColumn = "OrderID";
    internal const string SummeBruttoColumn = "SummeBrutto";
    internal const string SummeNettoColumn = "SummeNetto";
    internal const string MeldungColumn = "Fehler";
    internal const string StatusColumn = "Status";
    internal const string FehlercodeColumn = "Fehlercode";
    
    /// <summary>
    /// No null check happens here; a null business object only fails once a property is read.
    /// </summary>
    public VcsLiteBuchungsdatenViewModel(
        VcsLiteBuchungsdatenBase business
    ) : base(business)
    {
        _business = business;
    }

    /// <summary>
    /// The property name for the given column in the query object
    /// </summary>
    /// <param name="column"></param>
    /// <returns></returns>
    public static string GetPropertyName(IListViewColumn column)
    {
        // A missing column yields null instead of an exception, the same result as an unmapped
        // column with no PropertyName.
        if (column == null)
        {
            return null;
        }

        // The checks are exact, case-sensitive matches against the constants, tested in order; the
        // first hit wins.
        if (column.Identifier.Equals(UserIdColumn))
        {
            return "kUser";
        }
        
        if (column.Identifier.Equals(IdentifierColumn))
        {
            return "cIdentifier";
        }

        // The document type column keeps its identifier as the query property name unchanged.
        if (column.Identifier.Equals(DocumentTypeColumn))
        {
            return DocumentTypeColumn;
        }

        if (column.Identifier.Equals(OrderIdsColumn))
        {
            return "OrderId";
        }

        if (column.Identifier.Equals(SummeBruttoColumn))
        {
            return "ItemVatInclAmount";
        }

        if (column.Identifier.Equals(SummeNettoColumn))
        {
            return "ItemVatExclAmount";
        }

        if (column.Identifier.Equals(MeldungColumn))
        {
            return "cFehler";
        }

        // Status is computed and has no stored value. Its column resolves to the same query
        // property as the order column.
        if (column.Identifier.Equals(StatusColumn))
        {
            return "OrderId";
        }
        
        if (column.Identifier.Equals(FehlercodeColumn))
        {
            return "nFehlercode";
        }

        // Columns not listed above, such as ShippingDate or Currency, fall back to the column's
        // own PropertyName. An empty PropertyName becomes null, so "" and null both come back as
        // null.
        return string.IsNullOrEmpty(column.PropertyName) ? null : column.PropertyName;
    }

    /// <summary>
    /// The identifier for the buchungsdaten entry
    /// </summary>
    [Display(
        ResourceType = typeof(MarktplatzAmazonResources),
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_ListViewColumn_DisplayAttribute_Identifier)
    )]
    [ListViewColumn(nameof(Identifier))]
    public string Identifier => _business.Identifier;

    /// <summary>
    /// The documenttype the buchungsdaten entry represents
    /// </summary>
    [Display(
        ResourceType = typeof(MarktplatzAmazonResources),
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_ListViewColumn_DisplayAttribute_DocumentType)
    )]
    [ListViewColumn(DocumentTypeColumn)]
    public AmazonDocumentType DocumentType => AmazonDocumentTypeConverter.GetDocumentType(
        _business.BuchungsdatenDocumenttyp
    );

    /// <summary>
    /// The shipment date of the buchungsdaten entry
    /// </summary>
    [Display(
        ResourceType = typeof(MarktplatzAmazonResources),
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_ListViewColumn_DisplayAttribute_ShipmentDate)
    )]
    [ListViewColumn(nameof(ShippingDate))]
    public DateTime? ShippingDate => _business.ShippingDate;
    
    /// <summary>
    /// The order date of the buchungsdaten entry
    /// </summary>
    [Display(
        ResourceType = typeof(MarktplatzAmazonResources),
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_ListViewColumn_DisplayAttribute_OrderDate)
    )]
    [ListViewColumn(nameof(OrderDate))]
    public DateTime? OrderDate => _business.OrderDate;

    /// <summary>
    /// The orders associated to the buchungsdaten entry
    /// </summary>
    [Display(
        ResourceType = typeof(MarktplatzAmazonResources),
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_ListViewColumn_DisplayAttribute_OrderIds)
    )]
    [ListViewColumn(nameof(OrderId))]
    public string OrderId => _business.OrderIDs;

    /// <summary>
    /// The total amount of the buchungsdaten entry
    /// </summary>
    [Display(
        ResourceType = typeof(MarktplatzAmazonResources),
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_ListViewColumn_DisplayAttribute_SummeBrutto)
    )]
    [ListViewColumn(SummeBruttoColumn)]
    public decimal SummeBrutto => _business.SummeBrutto;

    /// <summary>
    /// The total net amount
    /// </summary>
    [Display(
        ResourceType = typeof(MarktplatzAmazonResources),
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_ListViewColumn_DisplayAttribute_SummeNetto)
    )]
    [ListViewColumn(SummeNettoColumn)]
    public decimal SummeNetto => _business.SummeNetto;

    /// <summary>
    /// The currency of the payment
    /// </summary>
    [Display(
        ResourceType = typeof(MarktplatzAmazonResources),
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_ListViewColumn_DisplayAttribute_Currency)
    )]
    [ListViewColumn(nameof(Currency))]
    public string Currency => _business.Currency;

    /// <summary>
    /// Ship from country
    /// </summary>
    [Display(
        ResourceType = typeof(MarktplatzAmazonResources),
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_ListViewColumn_DisplayAttribute_ShipFromCountry)
    )]
    [ListViewColumn(nameof(ShipFromCountry))]
    public string ShipFromCountry => _business.ShipFromCountry;
    
    /// <summary>
    /// Ship to country
    /// </summary>
    [Display(
        ResourceType = typeof(MarktplatzAmazonResources),
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_ListViewColumn_DisplayAttribute_ShipToCountry)
    )]
    [ListViewColumn(nameof(ShipCountry))]
    public string ShipCountry => _business.ShipCountry;

    /// <summary>
    /// The status of the entry
    /// </summary>
    [Display(
        ResourceType = typeof(MarktplatzAmazonResources),
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_ListViewColumn_DisplayAttribute_Status)
    )]
    [ListViewColumn(StatusColumn, Sortable = false)]
    public VcsLiteBuchungsdatenStatus Status => GetStatus();
    
    
    /// <summary>
    /// The fehlercode of the submitted statistic
    /// </summary>
    [Display(
        ResourceType = typeof(MarktplatzAmazonResources),
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_ListViewColumn_DisplayAttribute_Fehlercode)
    )]
    [ListViewColumn(FehlercodeColumn, Sortable = true)]
    public VcsLiteFehlercode VcsLiteFehlercode => _business.VcsLiteFehlercode;
    
    /// <summary>
    /// The column identifier here is "Fehler", which GetPropertyName maps to "cFehler" on the query
    /// side.
    /// </summary>
    [ListViewColumn(MeldungColumn)]
    [Display(
        ResourceType = typeof(MarktplatzAmazonResources),
        Name = nameof(MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_ListViewColumn_DisplayAttribute_Meldung)
    )]
    public string Meldung => _business.Meldung;

    /// <summary>
    /// The error code in brackets before the text of Meldung. It carries no list column attribute.
    /// </summary>
    public string MeldungMitFehlerCode => $"[{_business.Fehlercode}] {_business.Meldung}";

    // Properties list action menu
    public int UserId => _business.UserId;
    
    /// <summary>
    /// The properties from here on carry no list column attribute. They expose business values to
    /// the list's action menu.
    /// </summary>
    public string TransactionType => _business.TransactionType;
    
    public byte Schweregrad => _business.Schweregrad;
    
    public string InvoiceNumber => _business.InvoiceNumber;

    public string OriginalVatInvoiceNumber => _business.OriginalVatInvoiceNumber;

    public string TransactionId => _business.TransactionId;
    
    public int FehlgeschlagenAnzahl => _business.FehlgeschalgenAnzahl;
    
    public List<string> OrderIdList => _business.OrderIdList;
    
    public List<int> PositionIdentifier => _business.PositionIdentifier;
    
    public int? ExternerBelegId => _business.ExternerBelegId;
    
    /// <summary>
    /// This is the numeric code, not the VcsLiteFehlercode enum above. MeldungMitFehlerCode
    /// brackets it: code 42 with message "X" gives "[42] X".
    /// </summary>
    public int Fehlercode => _business.Fehlercode;
    
    /// <summary>
    /// If either this flag or IgnoriereFehlerVerarbeiteManuell is set, GetStatus reports
    /// ManuellVerarbeiten, unless the entry has already failed.
    /// </summary>
    public bool ManuellVerarbeiten => _business.ManuellVerarbeiten;

    public bool IgnoriereFehlerVerarbeiteManuell => _business.IgnoriereFehlerVerarbeiteManuell;
    
    public bool IsIdentifierInvoiceNumber => _business.IsIdentifierInvoiceNumber;
    
    
    /// <summary>
    /// Equality needs both the ordinal Identifier match and the same UserId. Every other pair
    /// is ordered by Identifier, then by UserId.
    /// </summary>
    public int CompareTo(object obj)
    {
        // A null argument fails this pattern check too, so comparing against null throws rather
        // than returning a positive value.
        if (!(obj is VcsLiteBuchungsdatenViewModel other))
        {
            throw new InvalidOperationException("Objekt vom Typ VcsLiteBuchungsdatenViewModel erwartet!");
        }

        // Orders by identifier, then by account: 0 only for the same document of the same account.
        var vergleich = string.CompareOrdinal(Identifier, other.Identifier);
        // Ordinal comparison sorts by character code, so "B" comes before "a". Example: "A1"/user
        // 2 against "A1"/user 5 gives 0 for the identifiers, then 2.CompareTo(5) is negative, so
        // user 2 sorts first.
        return vergleich != 0 ? vergleich : UserId.CompareTo(other.UserId);
    }
    
    /// <summary>
    /// The checks have a fixed precedence: failed, then manual, then processed, then automatic. An
    /// entry with both FehlgeschlagenUtc and VerarbeitetUtc set reports Fehlgeschlagen. A manually
    /// flagged entry reports ManuellVerarbeiten even if VerarbeitetUtc is set.
    /// </summary>
    private VcsLiteBuchungsdatenStatus GetStatus()
    {
        if (_business.FehlgeschlagenUtc != null)
        {
            return VcsLiteBuchungsdatenStatus.Fehlgeschlagen;
        }

        if (_business.ManuellVerarbeiten || _business.IgnoriereFehlerVerarbeiteManuell)
        {
            return VcsLiteBuchungsdatenStatus.ManuellVerarbeiten;
        }

        if (_business.VerarbeitetUtc != null)
        {
            return VcsLiteBuchungsdatenStatus.Verarbeitet;
        }

        // Automatisch is the fallback when no timestamp is set and neither manual flag is on.
        return VcsLiteBuchungsdatenStatus.Automatisch;
    }

    /// <summary>
    /// The two checks run in sequence, so the later one wins. A processed row with Schweregrad 2
    /// first gets coral, then green. A row matching neither check keeps whatever background args
    /// already had.
    /// </summary>
    public void BeforeRender(ListViewRenderArgs args)
    {
        // Any nonzero severity marks the row, because a byte is never negative.
        if (Schweregrad > 0)
        {
            args.BackgroundColor = Color.Coral;
        }

        // Status calls GetStatus again here, so the colour reflects the business object's current
        // timestamps and flags.
        if (Status == VcsLiteBuchungsdatenStatus.Verarbeitet)
        {
            args.BackgroundColor = Color.LightGreen;
        }
    }
}
