/*
 * Wraps one pending Amazon offer business object so a list view can show it and edit some of its
 * fields. Every property reads from the single business object given to the constructor, and the
 * editable ones write straight back to it, so the view model keeps no separate copy. Numeric codes
 * for status, product ID type and fulfillment channel are turned into display text on each read,
 * and BeforeRender colours the row from the same status code. The condition and condition note
 * setters refuse some input and leave the stored value as it was. CompareTo orders rows by seller
 * SKU.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using prireTec.BusinessLayer;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonAufzuschaltendeAngebotsListe;
using prireTec.classes.solsaTec;
using static prireTec.classes.solsaTec.cylatroZustandBase;
using SortOrder = System.Windows.Forms.SortOrder;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonAufzuschaltendeAngebotsListe.Models;

public class AmazonAufzuschaltendesAngebotViewModel : OverfillViewModelBase<AmazonAufzuschaltendeAngeboteBase>,
    IListViewCustomRendering, IComparable
{
    /// <summary>
    /// The numbers match the codes that the ProductIdType getter turns into text, for example 4 for
    /// EAN.
    /// </summary>
    public enum ProductIdTypeMode
    {
        ASIN = 1,
        ISBN = 2,
        UPC = 3,
        EAN = 4,
    }

    /// <summary>
    /// The same instance is also handed to the base constructor, so the base class and these
    /// properties work on one shared object.
    /// </summary>
    private readonly AmazonAufzuschaltendeAngeboteBase _amazonAufzuschaltendeAngeboteBase;

    public AmazonAufzuschaltendesAngebotViewModel(AmazonAufzuschaltendeAngeboteBase business)
        : base(business)
    {
        _amazonAufzuschaltendeAngeboteBase = business;
    }

    /// <summary>
    /// This column starts hidden but is marked for ascending sort, and it is also the key CompareTo
    /// orders by.
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "ListViewColumn_DisplayAttribute_Amazon_SKU")]
    [ListViewColumn("Amazon SKU", SortOrder = SortOrder.Ascending, Width = 100, Visibility = ListViewColumnVisibility.Hidden)]
    public string SellerSku => _amazonAufzuschaltendeAngeboteBase.SellerSku;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "ListViewColumn_DisplayAttribute_Artikelnummer_WAWI")]
    [ListViewColumn("Artikelnummer (WAWI)", Width = 100, Visibility = ListViewColumnVisibility.Hidden)]
    public string ArtikelnummerWawi => _amazonAufzuschaltendeAngeboteBase.ArtikelnummerWawi;

    /// <summary>
    /// Unlike the column properties around it, this one has no Display or ListViewColumn attribute.
    /// </summary>
    public string AmazonAngebotNeuId => _amazonAufzuschaltendeAngeboteBase.AmazonAngebotNeuId;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "ListViewColumn_DisplayAttribute_Name")]
    [ListViewColumn("Name", Width = 100)]
    public string Name => _amazonAufzuschaltendeAngeboteBase.Name;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "ListViewColumn_DisplayAttribute_Menge")]
    [ListViewColumn("Menge", Width = 50)]
    public int? Quantity { get => _amazonAufzuschaltendeAngeboteBase.Quantity; set => _amazonAufzuschaltendeAngeboteBase.Quantity = value; }

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "ListViewColumn_DisplayAttribute_Preis")]
    [ListViewColumn("Preis", Width = 60)]
    public decimal Price
    {
        get => _amazonAufzuschaltendeAngeboteBase.Price;
        set => _amazonAufzuschaltendeAngeboteBase.Price = value;
    }

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "ListViewColumn_DisplayAttribute_Zustand")]
    [ListViewColumn("Zustand", Width = 140)]
    public AmazonCode Condition
    {
        // A null stored condition is shown as LikeNewUsed, and the stored value stays null until
        // the setter writes a value.
        get => _amazonAufzuschaltendeAngeboteBase.Condition.HasValue? (AmazonCode)_amazonAufzuschaltendeAngeboteBase.Condition.Value: AmazonCode.LikeNewUsed;
        set
        {
            // A value of 0 is dropped without a message, so the previous condition is kept; any
            // other value is cast to byte before it is stored.
            if (value == 0)
            {
                return;
            }

            _amazonAufzuschaltendeAngeboteBase.Condition = (byte)value;
        }
    }

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "ListViewColumn_DisplayAttribute_ASIN")]
    [ListViewColumn("ASIN", Width = 100)]
    public string Asin
    {
        get => _amazonAufzuschaltendeAngeboteBase.Asin;
        set => _amazonAufzuschaltendeAngeboteBase.Asin = value;
    }

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "ListViewColumn_DisplayAttribute_EAN")]
    [ListViewColumn("EAN", Width = 100)]
    public string Ean
    {
        get => _amazonAufzuschaltendeAngeboteBase.Ean;
        set => _amazonAufzuschaltendeAngeboteBase.Ean = value;
    }

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "ListViewColumn_DisplayAttribute_ISBN")]
    [ListViewColumn("ISBN", Width = 100)]
    public string Isbn
    {
        get => _amazonAufzuschaltendeAngeboteBase.Isbn;
        set => _amazonAufzuschaltendeAngeboteBase.Isbn = value;
    }

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "ListViewColumn_DisplayAttribute_UPC")]
    [ListViewColumn("UPC", Width = 100)]
    public string Upc
    {
        get => _amazonAufzuschaltendeAngeboteBase.Upc;
        set => _amazonAufzuschaltendeAngeboteBase.Upc = value;
    }

    public int UserId => _amazonAufzuschaltendeAngeboteBase.UserId;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "ListViewColumn_DisplayAttribute_Account")]
    [ListViewColumn("Account", Width = 100)]
    public string PfUsername => _amazonAufzuschaltendeAngeboteBase.PfUsername;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "ListViewColumn_DisplayAttribute_Waehrung")]
    [ListViewColumn("Währung", Width = 100)]
    public string Waehrung => _amazonAufzuschaltendeAngeboteBase.Waehrung;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "ListViewColumn_DisplayAttribute_Wawi_verfuegbar")]
    [ListViewColumn("Wawi verfügbar", Width = 50)]
    public decimal? Verfuegbar => _amazonAufzuschaltendeAngeboteBase.Verfuegbar;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "ListViewColumn_DisplayAttribute_Status")]
    [ListViewColumn("Status", Width = 100)]
    public string Status
    {
        get
        {
            // Known codes map to German status text, for example 5 gives "in Bearbeitung". Any
            // other code is shown as its number, so 7 gives "7", and a null status gives an empty
            // string.
            switch (_amazonAufzuschaltendeAngeboteBase.Status)
            {
                case 0:
                    return "wird gesendet";
                case 5:
                    return "in Bearbeitung";
                case 10:
                    return "Fehler";
                case 1:
                    return "wird neu erstellt";
                default:
                    return _amazonAufzuschaltendeAngeboteBase.Status.ToString();
            }
        }
    }

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "ListViewColumn_DisplayAttribute_Fehlermeldung")]
    [ListViewColumn("Fehlermeldung", Width = 100)]
    public string LetzerFehler => _amazonAufzuschaltendeAngeboteBase.LetzerFehler;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "ListViewColumn_DisplayAttribute_Marktplatz")]
    [ListViewColumn("Marktplatz", Width = 100)]
    public cylatroPlattform.PlattformTyp Plattform => (cylatroPlattform.PlattformTyp)_amazonAufzuschaltendeAngeboteBase.Plattform;

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "ListViewColumn_DisplayAttribute_Zustandstext")]
    [ListViewColumn("Zustandstext", Width = 100)]
    public string Conditionnote
    {
        get => _amazonAufzuschaltendeAngeboteBase.Conditionnote;
        set
        {
            // Null, empty or longer than 2000 characters is refused: a message is shown and the
            // old note is kept, so this setter cannot clear the note. A note of 2000 characters is
            // accepted, and one of 2001 is not.
            if (string.IsNullOrEmpty(value) || value.Length > 2000)
            {
                // The message service is looked up in the container on each refused input.
                DiContainer.Instance.GetInstance<IMessageWindowService>()
                    .ShowMessage(string.Format($"Ihre Eingabe ist nicht gültig.\r\nBei dem Zustandstext sind 1-2000 Zeichen zugelassen."), false);
                return;
            }

            _amazonAufzuschaltendeAngeboteBase.Conditionnote = value;
        }
    }

    [Display(ResourceType = typeof(MarktplatzAmazonResources), Name = "ListViewColumn_DisplayAttribute_Einstellen_mit")]
    [ListViewColumn("Einstellen mit", Width = 80)]
    public string ProductIdType
    {
        get
        {
            // This uses the same numbering as ProductIdTypeMode: 1 gives "ASIN", while an unknown
            // code such as 0 gives "0" and null gives an empty string.
            switch (_amazonAufzuschaltendeAngeboteBase.ProductIdType)
            {
                case 1:
                    return "ASIN";
                case 2:
                    return "ISBN";
                case 3:
                    return "UPC";
                case 4:
                    return "EAN";
                default:
                    return _amazonAufzuschaltendeAngeboteBase.ProductIdType.ToString();
            }
        }
    }

    /// <summary>
    /// The business object must derive from BusinessBase&lt;string&gt;, or this cast throws
    /// InvalidCastException.
    /// </summary>
    public string Id => ((BusinessBase<string>)_amazonAufzuschaltendeAngeboteBase).Id;

    [ListViewColumn("Fulfillment Channel", Width = 100)]
    public string FulfillmentChannel
    {
        get
        {
            // Only 0 and 1 are mapped. Any other value, including null, gives an empty cell.
            switch (_amazonAufzuschaltendeAngeboteBase.FulfillmentChannel)
            {
                case 0:
                    return "MFN";
                case 1:
                    return "AFN";
                default:
                    return string.Empty;
            }
        }
    }
         
    [ListViewColumn("Versandgruppe", Width = 100)]
    public string AmazonVersandgruppe => _amazonAufzuschaltendeAngeboteBase.AmazonVersandgruppe;

    /// <summary>
    /// Rows with the same Id compare as equal even when their SKUs differ. Otherwise rows are
    /// ordered by SKU using the current culture, so two rows with different Ids but the same SKU
    /// also return 0.
    /// </summary>
    public int CompareTo(object obj)
    {
        // A null argument also fails this pattern test, so both null and objects of other types
        // throw.
        if (obj is not AmazonAufzuschaltendesAngebotViewModel asaViewModel)
        {
            throw new InvalidOperationException(
                $"Objekt vom Typ {typeof(AmazonAufzuschaltendesAngebotViewModel).Name} erwartet!");
        }

        if (Id == asaViewModel.Id)
        {
            return 0;
        }

        return string.Compare(SellerSku, asaViewModel.SellerSku, StringComparison.CurrentCulture);
    }
    
    /// <summary>
    /// Statuses 0, 5 and 10 get white, aqua and light salmon backgrounds. Any other status, null
    /// included, leaves args.BackgroundColor as it came in.
    /// </summary>
    public void BeforeRender(ListViewRenderArgs args)
    {
        int? num = _amazonAufzuschaltendeAngeboteBase.Status;
        if (num == 0)
        {
            args.BackgroundColor = Color.White;
            return;
        }

        num = _amazonAufzuschaltendeAngeboteBase.Status;
        if (num == 5)
        {
            args.BackgroundColor = Color.Aqua;
            return;
        }

        num = _amazonAufzuschaltendeAngeboteBase.Status;
        if (num == 10)
        {
            args.BackgroundColor = Color.LightSalmon;
        }
    }

    /// <summary>
    /// Returns the column's PropertyName when it has text. A null column, or a null or empty name,
    /// gives null, so callers never get an empty string back.
    /// </summary>
    public static string GetPropertyName(IListViewColumn column)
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
