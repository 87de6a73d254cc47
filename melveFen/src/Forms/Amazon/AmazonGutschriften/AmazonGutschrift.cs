/*
 * Adapts one AmazonRetoure record into a read-only list view row. Each column property reads
 * straight through to the wrapped record on every access, so the row keeps no copy of its values.
 * The attributes give each column a localized header, a fixed position and no editing. Return
 * reason and item condition are turned from raw strings into display names through two static
 * caches that every row shares. BeforeRender marks closed records by colouring the row yellow.
 */
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Amazon.Retouren;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Framework.Core.Tools;
using CYLATRO.Shared.Patterns.Observable;
using melveFen.Models.PropertyProxy;
using static prireTec.classes.solsaTec.cylatroPf_amazon_retourposBase;
using SortOrder = System.Windows.Forms.SortOrder;

namespace melveFen.Forms.Amazon.AmazonGutschriften;

/// <summary>
/// Rows are built one per return position by the data source's Refresh. Implementing
/// IListViewCustomRendering gives the row its BeforeRender hook.
/// </summary>
public class AmazonGutschrift : ObservableObject, IListViewCustomRendering
{
    /// <summary>
    /// Only the background colour is changed, and only when nStatus is Geschlossen. For any other
    /// status the args keep whatever colour they already carry.
    /// </summary>
    public void BeforeRender(ListViewRenderArgs args)
    {
        if(AmazonRetoure.nStatus == cylatroPf_amazon_retourposBase.Status.Geschlossen)
        {
            args.BackgroundColor = Color.Yellow;
        }
    }

    /// <summary>
    /// The record is kept by reference and can't be swapped later, since the property has no
    /// setter.
    /// </summary>
    public AmazonGutschrift(AmazonRetoure amazonRetoure)
    {
        AmazonRetoure = amazonRetoure;
    }

    public AmazonRetoure AmazonRetoure
    {
        get;
    }

    /// <summary>
    /// DisplayIndex values set the column order. The numbering goes from 9 to 11 and from 17 to 19.
    /// </summary>
    [Display(
        ResourceType = typeof(MarktplatzAmazonResources),
        Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Bestellnummer_Amazon)
    )]
    [ListViewColumn("Bestellnummer Amazon", IsEditable = false, DisplayIndex = 0, FillsFreeSpace = false)]
    public string AmazonBestellung
    {
        get => AmazonRetoure.OrderId;
    }
    [Display(
        ResourceType = typeof(MarktplatzAmazonResources),
        Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Auftragsnummer)
    )]
    [ListViewColumn("Auftragsnummer", IsEditable = false, DisplayIndex = 1, FillsFreeSpace = false)]
    public string OrderId
    {
        get => AmazonRetoure.cAuftragsNr;
    }

    [Display(
        ResourceType = typeof(MarktplatzAmazonResources),
        Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Amazon_SKU)
    )]
    [ListViewColumn("Amazon SKU", IsEditable = false, DisplayIndex = 2, FillsFreeSpace = false)]
    public string ArtNr
    {
        get => AmazonRetoure.cArtNr;
    }

    [Display(
        ResourceType = typeof(MarktplatzAmazonResources),
        Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Artikelname)
    )]
    [ListViewColumn("Artikelname", IsEditable = false, DisplayIndex = 3, FillsFreeSpace = false)]
    public string Artikelname
    {
        get => AmazonRetoure.cArtikelname;
    }

    [Display(
        ResourceType = typeof(MarktplatzAmazonResources),
        Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Menge)
    )]
    [ListViewColumn("Menge", IsEditable = false, DisplayIndex = 4, FillsFreeSpace = false)]
    public int Menge
    {
        get => AmazonRetoure.Menge;
    }

    [Display(
        ResourceType = typeof(MarktplatzAmazonResources),
        Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Marktplatz)
    )]
    [ListViewColumn("Marktplatz", IsEditable = false, DisplayIndex = 5, FillsFreeSpace = false)]
    public string Marktplatz
    {
        get => AmazonRetoure.Marktplatz;
    }

    [Display(
        ResourceType = typeof(MarktplatzAmazonResources),
        Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_ASIN)
    )]
    [ListViewColumn("ASIN", IsEditable = false, DisplayIndex = 6, FillsFreeSpace = false)]
    public string ASIN
    {
        get => AmazonRetoure.cASIN;
    }

    [Display(
        ResourceType = typeof(MarktplatzAmazonResources),
        Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Amazon_Fulfillment_Center)
    )]
    [ListViewColumn("Amazon Fulfillment Center", IsEditable = false, DisplayIndex = 7, FillsFreeSpace = false)]
    public string FulfillmentCenter
    {
        get => AmazonRetoure.cFulfillmentCenter;
    }

    [Display(
        ResourceType = typeof(MarktplatzAmazonResources),
        Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Artikelzustand)
    )]
    [ListViewColumn("Artikelzustand", IsEditable = false, DisplayIndex = 8, FillsFreeSpace = false)]
    public string Artikelzustand
    {
        // Goes through GetArtikelzustand, so the column shows the display name for the raw
        // condition string rather than the string itself.
        get => GetArtikelzustand(AmazonRetoure.cArtikelzustand);
    }

    [Display(
        ResourceType = typeof(MarktplatzAmazonResources),
        Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Rueckgabegrund)
    )]
    [ListViewColumn("Rückgabegrund", IsEditable = false, DisplayIndex = 9, FillsFreeSpace = false)]
    public string Rueckgabegrund
    {
        get => GetRueckgabegrund(AmazonRetoure.cRueckgabegrund);
    }

    /// <summary>
    /// This is the only column that declares SortOrder.Ascending.
    /// </summary>
    [Display(
        ResourceType = typeof(MarktplatzAmazonResources),
        Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Eingelesen_am)
    )]
    [ListViewColumn("Eingelesen am", IsEditable = false, DisplayIndex = 11, FillsFreeSpace = false,
        SortOrder = SortOrder.Ascending)]
    public DateTime Eingelesen
    {
        get => AmazonRetoure.dEingelesen;
    }

    [Display(
        ResourceType = typeof(MarktplatzAmazonResources),
        Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Account)
    )]
    [ListViewColumn("Account", IsEditable = false, DisplayIndex = 12, FillsFreeSpace = false)]
    public string User
    {
        get => AmazonRetoure.cUser;
    }

    [Display(
        ResourceType = typeof(MarktplatzAmazonResources),
        Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_FNSKU)
    )]
    [ListViewColumn("FNSKU", IsEditable = false, DisplayIndex = 13, FillsFreeSpace = false)]
    public string FremdSKU
    {
        get => AmazonRetoure.cFremdSKU;
    }

    [Display(
        ResourceType = typeof(MarktplatzAmazonResources),
        Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Retourzeit)
    )]
    [ListViewColumn("Retourzeit", IsEditable = false, DisplayIndex = 14, FillsFreeSpace = false)]
    public DateTime Retourzeit
    {
        get => AmazonRetoure.dRetourzeit;
    }

    [Display(
        ResourceType = typeof(MarktplatzAmazonResources),
        Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Status)
    )]
    [ListViewColumn("Status", IsEditable = false, DisplayIndex = 15, FillsFreeSpace = false)]
    public string Status
    {
        get => AmazonRetoure.cStatus;
    }

    [Display(
        ResourceType = typeof(MarktplatzAmazonResources),
        Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Versanddatum)
    )]
    [ListViewColumn("Versanddatum", IsEditable = false, DisplayIndex = 16, FillsFreeSpace = false)]
    public DateTime dVersandt
    {
        // Versanddatum is held as a string on the record, so it is parsed on every read with
        // DateTime.TryParse in the current culture. A null, empty or unparsable string gives
        // DateTime.MinValue instead of an exception, and that value is the one to read as no date.
        get
        {
            if (DateTime.TryParse(AmazonRetoure.Versanddatum, out DateTime versanddatum))
            {
                return versanddatum;
            }

            return DateTime.MinValue;
        }
    }
    [Display(
        ResourceType = typeof(MarktplatzAmazonResources),
        Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Kunde)
    )]
    [ListViewColumn("Kunde", IsEditable = false, DisplayIndex = 17, FillsFreeSpace = false)]
    public string KundenName
    {
        get => AmazonRetoure.KundenName;
    }

    [Display(
        ResourceType = typeof(MarktplatzAmazonResources),
        Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Gutschriftnummer)
    )]
    [ListViewColumn("Gutschriftnummer", IsEditable = false, DisplayIndex = 19, FillsFreeSpace = false)]
    public string GutschriftNummer
    {
        get => AmazonRetoure.GutschriftNummer;
    }

    [Display(
        ResourceType = typeof(MarktplatzAmazonResources),
        Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_LPN)
    )]
    [ListViewColumn("LPN", IsEditable = false, DisplayIndex = 20, FillsFreeSpace = false)]
    public string LPN
    {
        get => AmazonRetoure.LPN;
    }
    
    [Display(
        ResourceType = typeof(MarktplatzAmazonResources),
        Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Gutschriftbetrag)
    )]
    [ListViewColumn("Gutschriftbetrag", IsEditable = false, DisplayIndex = 21, FillsFreeSpace = false)]
    public double Gutschriftbetrag
    {
        // Shows the record's VorhandenerGutschriftswert as it is; no rounding or currency
        // formatting happens here.
        get => AmazonRetoure.VorhandenerGutschriftswert;
    }

    /// <summary>
    /// Looks up the display name for a raw condition value and caches one proxy per distinct raw
    /// value in a static dictionary shared by all rows. A null value is returned as is, without a
    /// lookup.
    /// </summary>
    private string GetArtikelzustand(string value)
    {
        if (value == null)
        {
            return value;
        }

        // A raw value that no row has used before gives null here, so the next block creates its
        // entry.
        var items = _artikelZustandDictionary.ContainsKey(value) ? _artikelZustandDictionary[value] : null;

        if (items == null)
        {
            // The proxy is built from the raw string and stored under it, so later rows with the
            // same value reuse it. Entries are only ever added, so the cache holds one proxy per
            // distinct raw value seen since the class was first used.
            items = new(value);
            _artikelZustandDictionary[value] = items;
        }

        // When the proxy's DisplayName is null, the raw string is shown instead.
        return items?.DisplayName ?? value;
    }

    /// <summary>
    /// Same caching scheme as GetArtikelzustand, applied to return reasons. It handles a null value
    /// the same way.
    /// </summary>
    private string GetRueckgabegrund(string value)
    {
        if (value == null)
        {
            return value;
        }

        // Takes the same two steps as GetArtikelzustand but against the return-reason cache, so
        // the two caches never share keys.
        var items = _retourGrundDictionary.ContainsKey(value) ? _retourGrundDictionary[value] : null;

        if (items == null)
        {
            items = new(value);
            _retourGrundDictionary[value] = items;
        }

        return items?.DisplayName ?? value;
    }

    /// <summary>
    /// Being static, this cache is shared by every AmazonGutschrift instance and every refresh.
    /// Keys are the raw strings from the record, compared with the dictionary's default
    /// case-sensitive string comparer.
    /// </summary>
    private static readonly IDictionary<string, EnumDisplayNameProxy<AmazonRetourgrund>> _retourGrundDictionary =
        new Dictionary<string, EnumDisplayNameProxy<AmazonRetourgrund>>();
    
    private static readonly IDictionary<string, EnumDisplayNameProxy<AmazonRetoureArtikelZustand>> _artikelZustandDictionary =
        new Dictionary<string, EnumDisplayNameProxy<AmazonRetoureArtikelZustand>>();
}
