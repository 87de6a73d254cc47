/*
 * Presents one Amazon item business object as a read-only row for a list view. Each property
 * forwards a field of the wrapped item, and some cast a raw value to an enum. The attributes set
 * each column's caption, width, visibility and sort order. The datasource builds one of these per
 * item the repository returns. CompareTo orders rows by the text of their status and treats equal
 * ids as equal, and GetPropertyName reads the bound property name of a column.
 */
using melveFen.Classes.ListView;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using prireTec.BusinessLayer;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonItemListe;
using prireTec.classes.solsaTec;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository.SqlBuilder;
using System;
using System.ComponentModel.DataAnnotations;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonSelbsterstellteProduktseiten.Models;

public class AmazonSelbsterstelleProduktseiteViewModel : OverfillViewModelBase<AmazonItemBase>, IComparable
{
    /// <summary>
    /// Typed reference to the same object handed to the base constructor, so every property below
    /// reads the item without a cast back from the base.
    /// </summary>
    private readonly AmazonItemBase _amazonItemBase;

    public AmazonSelbsterstelleProduktseiteViewModel(AmazonItemBase business) : base(business)
    {
        // Must be assigned here because every getter dereferences this field on each read; nothing
        // recomputes or caches the values.
        _amazonItemBase = business;
    }

    /// <summary>
    /// The raw status is cast to the enum type, so its ToString text is what CompareTo sorts on;
    /// this column is also marked as the first sort column.
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Status))]
    [ListViewColumn("Status", Width = 100, SortOrder = SortOrder.First)]
    public cylatroPf_amazon_itemBase.Datentypname Status => (cylatroPf_amazon_itemBase.Datentypname) _amazonItemBase.Status;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Artikelnummer_Wawi_Klein))]
    [ListViewColumn("Artikelnummer (Wawi)", Width = 100, Visibility = ListViewColumnVisibility.Invisible)]
    public string? ArtNr => _amazonItemBase.ArtNr;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Name))]
    [ListViewColumn("Name", Width = 100)]
    public string? Name => _amazonItemBase.Name;

    /// <summary>
    /// Unlike most properties here, this one carries neither a Display nor a ListViewColumn
    /// attribute.
    /// </summary>
    public int UserId => _amazonItemBase.UserId;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Account))]
    [ListViewColumn("Account", Width = 100)]
    public string? PfUsername => _amazonItemBase.PfUsername;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Preis))]
    [ListViewColumn("Preis", Width = 100)]
    public string DummyPreis => _amazonItemBase.DummyPreis;

    /// <summary>
    /// Same pattern as Status: the stored platform value is cast straight to the enum type without
    /// any check.
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Marktplatz))]
    [ListViewColumn("Marktplatz", Width = 100)]
    public cylatroPlattform.PlattformTyp PlattformId => (cylatroPlattform.PlattformTyp) _amazonItemBase.PlattformId;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Amazon_SKU))]
    [ListViewColumn("Amazon SKU", Visibility = ListViewColumnVisibility.Invisible)]
    public string? Value => _amazonItemBase.Value;

    /// <summary>
    /// This column and the next have a fixed caption but no Display attribute with a resource name.
    /// </summary>
    [ListViewColumn("Flat File", Width = 100)]
    public string? FlatFileName => _amazonItemBase.FlatFileName;

    [ListViewColumn("Produkttyp", Width = 100)]
    public string? ProducttypeName => _amazonItemBase.ProducttypeName;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Barcode_Typ))]
    [ListViewColumn("Barcode-Typ", Width = 100)]
    public string? DummyBarcodeType => _amazonItemBase.DummyBarcodeType;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Hersteller_Barcode))]
    [ListViewColumn("Hersteller-Barcode", Width = 100)]
    public string? DummyBarcode => _amazonItemBase.DummyBarcode;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Variantbestandteil))]
    [ListViewColumn("Variantbestandteil", Width = 100)]
    public string DummyParentChild => _amazonItemBase.DummyParentChild;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_SKU_des_uebergeordneten_Produkts))]
    [ListViewColumn("SKU des übergeordneten Produkts", Width = 100)]
    public string? DummyParentSku => _amazonItemBase.DummyParentSku;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Zustand_des_uebergeordneten_Produkts))]
    [ListViewColumn("Zustand des übergeordneten Produkts", Width = 100)]
    public string? DummyConditionType => _amazonItemBase.DummyConditionType;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Fehler))]
    [ListViewColumn("Fehler", Width = 100)]
    public string? Errormessage => _amazonItemBase.Errormessage;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Datum_des_Fehlers))]
    [ListViewColumn("Datum des Fehlers", Width = 100)]
    public DateTime? ErrorErstellt => _amazonItemBase.ErrorErstellt;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Fehlercode))]
    [ListViewColumn("Fehlercode", Width = 100)]
    public int? ErrorCode => _amazonItemBase.ErrorCode;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Hinweis))]
    [ListViewColumn("Hinweis", Width = 100)]
    public string? ErrorHilfetext => _amazonItemBase.ErrorHilfetext;

    /// <summary>
    /// Id is read through a cast to BusinessBase&lt;int&gt;, so if the wrapped item does not derive
    /// from it, the getter throws InvalidCastException.
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_ID))]
    [ListViewColumn("ID", Visibility = ListViewColumnVisibility.Hidden)]
    public int Id => ((BusinessBase<int>) _amazonItemBase).Id;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_letzte_uebertragung))]
    [ListViewColumn("letzte Übertragung", Visibility = ListViewColumnVisibility.Invisible)]
    public DateTime? LastTransmission => _amazonItemBase.LastTransmission;

    /// <summary>
    /// Rows with the same Id return 0. Otherwise the order comes from the status names compared as
    /// strings, not from the enum values. Two different rows with the same status also return 0;
    /// for example, ids 5 and 7 with equal status compare as equal.
    /// </summary>
    public int CompareTo(object? obj)
    {
        // Any other type, and also null, fails this pattern, so the method throws instead of
        // returning a sort result.
        if (obj is not AmazonSelbsterstelleProduktseiteViewModel cast)
        {
            throw new InvalidOperationException($"Objekt vom Typ {typeof(AmazonSelbsterstelleProduktseiteViewModel).Name} erwartet!");
        }

        if (Id == cast.Id)
        {
            return 0;
        }

        // The comparison is alphabetical by member name under the current culture, so the result
        // can differ from numeric enum order and between cultures.
        return String.Compare(Status.ToString(), cast.Status.ToString(), StringComparison.CurrentCulture);
    }

    /// <summary>
    /// Returns the column's property name only when it has text; a null column and a null or empty
    /// name both give null, so callers never get an empty string.
    /// </summary>
    public static string? GetPropertyName(IListViewColumn? column)
    {
        if (column == null)
        {
            return null;
        }

        if (!string.IsNullOrEmpty(column.PropertyName))
        {
            return column.PropertyName;
        }

        return null;
    }
}
