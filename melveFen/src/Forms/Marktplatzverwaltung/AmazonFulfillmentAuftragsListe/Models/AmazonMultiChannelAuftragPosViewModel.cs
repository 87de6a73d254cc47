/*
 * Presents one fulfillment order position from the business layer as a list row. Read-only
 * properties pass values through from the wrapped business object, and their attributes turn them
 * into columns with a localised header, a width, a visibility and an initial sort. The numeric
 * status drives both the text in the Status column and the row colour in BeforeRender. CompareTo
 * supplies the row order, and GetPropertyName reads the bound property name from a column.
 */
using System;
using System.Drawing;
using melveFen.Classes.ListView;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonFulfillmentAuftragsListe;
using SortOrder = System.Windows.Forms.SortOrder;
using System.ComponentModel.DataAnnotations;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.Forms.Marktplatzverwaltung.Resources;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonFulfillmentAuftragsListe.Models;

/// <summary>
/// Wraps one fulfillment order line for display; each column attribute binds a property to a list
/// column with a localised header.
/// </summary>
public class AmazonMultiChannelAuftragPosViewModel : ViewModelBase<AmazonFulfillmentAuftragPosBase>, IListViewCustomRendering, IComparable
{
    /// <summary>
    /// Set once in the constructor and never reassigned. Every property reads through this field,
    /// so each read returns the business object's current value.
    /// </summary>
    private readonly AmazonFulfillmentAuftragPosBase _amazonFulfillmentAuftragPosBase;

    /// <summary>
    /// The same object goes to the base class and to the private field. The constructor does no
    /// null check of its own.
    /// </summary>
    public AmazonMultiChannelAuftragPosViewModel(AmazonFulfillmentAuftragPosBase business)
        : base(business)
    {
        _amazonFulfillmentAuftragPosBase = business;
    }

    /// <summary>
    /// This property has no column attribute, so it never shows in the list. CompareTo uses it to
    /// decide whether two rows are equal.
    /// </summary>
    public int Id => _amazonFulfillmentAuftragPosBase.Id;

    /// <summary>
    /// This is the only column with an initial sort order (ascending), which matches the key
    /// CompareTo sorts on.
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Positions_ID))]
    [ListViewColumn("Positions ID", Width = 100, SortOrder = SortOrder.Ascending)]
    public int FulfillmentAuftragPosId => _amazonFulfillmentAuftragPosBase.FulfillmentAuftragPosId;

    /// <summary>
    /// Nullable and without a column attribute, so it is exposed to code but never shown as a
    /// column.
    /// </summary>
    public int? ArtikelId => _amazonFulfillmentAuftragPosBase.ArtikelId;

    /// <summary>
    /// The column is hidden by default, and its value comes from ArtNr, not from a separate SKU
    /// field.
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Amazon_SKU))]
    [ListViewColumn("Amazon SKU", Width = 100, Visibility = ListViewColumnVisibility.Hide)]
    public string ArtNr => _amazonFulfillmentAuftragPosBase.ArtNr;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Name))]
    [ListViewColumn("Name", Width = 100)]
    public string Name => _amazonFulfillmentAuftragPosBase.Name;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Menge))]
    [ListViewColumn("Menge", Width = 100)]
    public decimal Anzahl => _amazonFulfillmentAuftragPosBase.Anzahl;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Status))]
    [ListViewColumn("Status", Width = 100)]
    public string Status
    {
        get
        {
            // A missing status shows as an empty cell rather than a label.
            if (_amazonFulfillmentAuftragPosBase.Status == null) return string.Empty;
            // Only a non-null code reaches this switch. The codes 30, 40 and 50 are the same ones
            // BeforeRender colours.
            switch (_amazonFulfillmentAuftragPosBase.Status)
            {
                // Status 1 gets a label here but no row colour in BeforeRender.
                case 1:
                    return "Offen";
                case 30:
                    return "In Bearbeitung";
                case 40:
                    return "Fehler";
                case 50:
                    return "Abgeschlossen";
                default:
                    // Unmapped codes show as the raw number, e.g. status 20 displays as "20".
                    return _amazonFulfillmentAuftragPosBase.Status.ToString();
            }
        }
    }

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Geschenktext))]
    [ListViewColumn("Geschenktext", Width = 100)]
    public string ArtikelGeschenkText => _amazonFulfillmentAuftragPosBase.ArtikelGeschenkText;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Hinweis))]
    [ListViewColumn("Hinweis", Width = 100)]
    public string ArtikelHinweis => _amazonFulfillmentAuftragPosBase.ArtikelHinweis;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Tracking_Nr))]
    [ListViewColumn("Tracking-Nr.", Width = 100)]
    public string IdentCode => _amazonFulfillmentAuftragPosBase.IdentCode;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Fehlertyp))]
    [ListViewColumn("Fehlertyp", Width = 100)]
    public string ErrorType => _amazonFulfillmentAuftragPosBase.ErrorType;

    /// <summary>
    /// Nullable, so a position without an error code shows no value in this column.
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Fehlercode))]
    [ListViewColumn("Fehlercode", Width = 100)]
    public int? ErrorCode => _amazonFulfillmentAuftragPosBase.ErrorCode;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Fehlermeldung))]
    [ListViewColumn("Fehlermeldung", Width = 100)]
    public string ErrorMessage => _amazonFulfillmentAuftragPosBase.ErrorMessage;
    
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Fehlerbehebung))]
    [ListViewColumn("Fehlerbehebung", Width = 100)]
    public string Abhilfe => _amazonFulfillmentAuftragPosBase.Abhilfe;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Versandland))]
    [ListViewColumn("Versandland", Width = 100)]
    public string Versandland => _amazonFulfillmentAuftragPosBase.Versandland;
    
    #region IComparable Members

    /// <summary>
    /// Rows order by FulfillmentAuftragPosId; two rows with the same Id compare equal even when
    /// their position ids differ.
    /// </summary>
    public int CompareTo(object obj)
    {
        // The as cast returns null both for a null argument and for an object of another type, so
        // the one check below covers both cases.
        var elm = obj as AmazonMultiChannelAuftragPosViewModel;
        if (elm == null)
        {
            // Comparing with null or any other type throws instead of returning an order.
            throw new InvalidOperationException($"Objekt vom Typ {typeof(AmazonMultiChannelAuftragPosViewModel).Name} erwartet!");
        }

        // Equal Ids end the comparison before the position ids are checked. Rows with different
        // Ids but equal position ids also return 0, through the int comparison below.
        if (Id == elm.Id)
        {
            return 0;
        }
        // Example: a row with position id 3 compared with one with position id 2 returns a
        // positive value, so it sorts after the other in ascending order.
        return FulfillmentAuftragPosId.CompareTo(elm.FulfillmentAuftragPosId);
    }
    #endregion

    #region Implementation of IListViewCustomRendering

    /// <summary>
    /// Only statuses 40, 30 and 50 set a colour; other rows keep the background already in args.
    /// The three checks are exclusive, so their order does not matter.
    /// </summary>
    public void BeforeRender(ListViewRenderArgs args)
    {
        // Status is nullable. A null status matches none of these checks, so the row keeps the
        // background colour that came in args.
        if (_amazonFulfillmentAuftragPosBase.Status == 40)
            args.BackgroundColor = Color.Red;

        if (_amazonFulfillmentAuftragPosBase.Status == 30)
            args.BackgroundColor = Color.LightYellow;

        if (_amazonFulfillmentAuftragPosBase.Status == 50)
            args.BackgroundColor = Color.LightGreen;
    }

    #endregion

    /// <summary>
    /// Returns null for a missing column or one with an empty property name, so callers must handle
    /// null.
    /// </summary>
    public static string GetPropertyName(IListViewColumn column)
    {
        // Example: a column whose PropertyName is an empty string returns null, exactly like a
        // null column. Any other name is returned unchanged.
        return column == null ? null : !string.IsNullOrEmpty(column.PropertyName) ? column.PropertyName : null;
    }
}
