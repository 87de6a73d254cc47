/*
 * Wraps one Amazon offer business object for a list view. Its public properties pass business
 * fields through as columns, and the attributes on each property give the display name and column
 * settings. The writable properties send edits straight back into the wrapped object. Private
 * properties under "Zustand in Wawi" turn raw fields into status codes, and BeforeRender reads
 * those codes to set each cell's background colour and whether it can be edited. CompareTo orders
 * offers by item name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonAngebotsListe;
using static prireTec.classes.solsaTec.cylatroZustandBase;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Wawi.Marktplatzverwaltung.Core.Types.AmazonAngebotsListe;
using SortOrder = System.Windows.Forms.SortOrder;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonAngebotsListe.Models;

/// <summary>
/// Each instance holds one offer. BeforeRender serves IListViewCustomRendering and CompareTo serves
/// IComparable.
/// </summary>
public class AmazonAngebotViewmodel : OverfillViewModelBase<AmazonAngebotBase>, IListViewCustomRendering, IComparable
{
    /// <summary>
    /// The same instance that is handed to the base constructor. Every property reads and writes
    /// through it, so a setter here changes the business object itself.
    /// </summary>
    private readonly AmazonAngebotBase _amazonAngebotBase;
    /// <summary>
    /// These column names appear both in the column attributes and in the name checks in
    /// BeforeRender, so renaming one constant changes both places. The "Wawi verfügbar - Puffer"
    /// check in BeforeRender compares against a resource string, not against
    /// WawiVerfügbarPufferField.
    /// </summary>
    private const string PreisField = "Aktueller Amazon Preis";
    private const string BestandField = "Bestand Amazon";
    private const string BearbeitungszeitField = "Bearbeitungszeit";
    private const string WawiVerfügbarPufferField = "Wawi verfügbar - Puffer";

    public AmazonAngebotViewmodel(AmazonAngebotBase business) : base(business)
    {
        _amazonAngebotBase = business;
    }

    #region Eigenschaften vom Angebot

    /// <summary>
    /// Itemname is also the sort key that CompareTo uses.
    /// </summary>
    [Display(Name = "ListViewColumn_DisplayAttribute_Name",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("Name", SortOrder = SortOrder.Ascending)]
    public string Itemname => _amazonAngebotBase.Itemname;

    [Display(Name = "ListViewColumn_DisplayAttribute_Amazon_SKU",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("Amazon SKU")]
    
    public string SellerSku => _amazonAngebotBase.SellerSku;

    [Display(Name = "ListViewColumn_DisplayAttribute_Artikelnummer_Wawi_Klein",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("Artikelnummer (Wawi)", Visibility = ListViewColumnVisibility.Hide)]
    public string ArtNr => _amazonAngebotBase.ArtNr;

    [Display(Name = "ListViewColumn_DisplayAttribute_Account",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("Account", Width = 120)]
    public string PfUsername => _amazonAngebotBase.PfUsername;

    public int Plattform => _amazonAngebotBase.Plattform;
    
    [Display(Name = "ListViewColumn_DisplayAttribute_Marktplatz",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("Marktplatz", Width = 100)]
    public string Plattformname => _amazonAngebotBase.Plattformname;

    [Display(Name = "ListViewColumn_DisplayAttribute_Aktueller_Amazon_Preis",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn(PreisField, Width = 80)]
    public decimal Price => _amazonAngebotBase.Price;

    [Display(Name = "ListViewColumn_DisplayAttribute_Bestand_Amazon",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn(BestandField, Width = 80)]
    public int? Quantity => _amazonAngebotBase.Quantity;

    [Display(Name = "ListViewColumn_DisplayAttribute_Wawi_verfuegbar_Puffer",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn(WawiVerfügbarPufferField, Width = 80)]
    public decimal? VerfuegbarExtern => _amazonAngebotBase.VerfuegbarExtern;


    /// <summary>
    /// The literal column name "Max Bestand Neu" is matched again in BeforeRender, where editing is
    /// locked for parent items, so the two strings must stay equal.
    /// </summary>
    [Display(Name = "ListViewColumn_DisplayAttribute_Max_Bestand_Neu",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("Max Bestand Neu",
        Width = 80)]
    public int? MaxBestand
    {
        get => _amazonAngebotBase.MaxBestand;
        set => _amazonAngebotBase.MaxBestand = value;
    }

    /// <summary>
    /// The literal "Preis Neu" is matched in BeforeRender to control editing. A value above zero
    /// also makes IstEditierbareSpalte true, which colours the current-price column.
    /// </summary>
    [Display(Name = "ListViewColumn_DisplayAttribute_Preis_Neu",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("Preis Neu", Width = 80)]
    public decimal? Preis
    {
        get => _amazonAngebotBase.Preis;
        set => _amazonAngebotBase.Preis = value;
    }

    [Display(Name = "ListViewColumn_DisplayAttribute_Waehrung",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("Währung", Width = 50)]
    public string Waehrung => _amazonAngebotBase.Waehrung;

    /// <summary>
    /// Properties without a column attribute; several of them feed the status calculations further
    /// down.
    /// </summary>
    public string AmazonAngebotId => _amazonAngebotBase.AmazonAngebotId;
    public decimal? Lagerbestand => _amazonAngebotBase.Lagerbestand;
    
    
    [Display(Name = "ListViewColumn_DisplayAttribute_Name_Wawi",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("Name Wawi", Visibility = ListViewColumnVisibility.Show)]
    public string ArtikelName => _amazonAngebotBase.ArtikelName;

    [Display(Name = "ListViewColumn_DisplayAttribute_Einheit",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("Einheit", Visibility = ListViewColumnVisibility.Show)]
    public string Einheit => _amazonAngebotBase.Einheit;
    
    [Display(Name = "ListViewColumn_DisplayAttribute_EAN",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("EAN", Visibility = ListViewColumnVisibility.Show)]
    public string Barcode => _amazonAngebotBase.Barcode;

    [Display(Name = "ListViewColumn_DisplayAttribute_Gewicht",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("Gewicht", Visibility = ListViewColumnVisibility.Show)]
    public decimal? Gewicht => _amazonAngebotBase.Gewicht;

    [Display(Name = "ListViewColumn_DisplayAttribute_HAN",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("HAN", Visibility = ListViewColumnVisibility.Show)]
    public string Han => _amazonAngebotBase.Han;

    [Display(Name = "ListViewColumn_DisplayAttribute_ISBN",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("ISBN", Visibility = ListViewColumnVisibility.Show)]
    public string Isbn => _amazonAngebotBase.Isbn;

    [Display(Name = "ListViewColumn_DisplayAttribute_ASIN",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("ASIN", Visibility = ListViewColumnVisibility.Show)]
    public string Asin1 => _amazonAngebotBase.Asin1;

    [Display(Name = "ListViewColumn_DisplayAttribute_Aktiv_seit",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("Aktiv seit", Visibility = ListViewColumnVisibility.Show)]
    public DateTime? Opendate => _amazonAngebotBase.Opendate;


    [Display(Name = "ListViewColumn_DisplayAttribute_Reserviert",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("Reserviert", Visibility = ListViewColumnVisibility.Show)]
    public decimal? Reserviert => _amazonAngebotBase.Reserviert;

    [Display(Name = "ListViewColumn_DisplayAttribute_Std_VK_Netto",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("Std VK Netto",
        Visibility = ListViewColumnVisibility.Show)]
    public decimal? VkNetto => _amazonAngebotBase.VkNetto;

    [Display(Name = "ListViewColumn_DisplayAttribute_eBay_VK",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("eBay VK", Visibility = ListViewColumnVisibility.Show)]
    public decimal? EbayPreis => _amazonAngebotBase.EbayPreis;

    [Display(Name = "ListViewColumn_DisplayAttribute_Hersteller",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("Hersteller", Visibility = ListViewColumnVisibility.Show)]
    public string Hersteller => _amazonAngebotBase.Hersteller;

    [Display(Name = "ListViewColumn_DisplayAttribute_FulfillmentChannel",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("FulfillmentChannel", Width = 120)]
    public string FulfillmentChannel => _amazonAngebotBase.FulfillmentChannel;

    [Display(Name = "ListViewColumn_DisplayAttribute__EK",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("Ø EK", Visibility = ListViewColumnVisibility.Show)]
    public decimal? EkNetto => _amazonAngebotBase.EkNetto;


    [Display(Name = "ListViewColumn_DisplayAttribute_Zustand_FBA",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("Zustand (FBA)", Visibility = ListViewColumnVisibility.Show)]
    public string Conditiontype => _amazonAngebotBase.Conditiontype;

    [Display(Name = "ListViewColumn_DisplayAttribute_Zustand_Warehouse_FBA",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("Zustand Warehouse (FBA)", Visibility = ListViewColumnVisibility.Show)]
    public string WarehouseConditiontype => _amazonAngebotBase.WarehouseConditiontype;

    /// <summary>
    /// The value -1 is mapped to null in both directions. A stored -1 reads as null, and entering
    /// -1 stores null. Any other value, including 0, passes through unchanged.
    /// </summary>
    [Display(Name = "ListViewColumn_DisplayAttribute_Bearbeitungszeit",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn(BearbeitungszeitField, Visibility = ListViewColumnVisibility.Show)]
    public int? Bearbeitungszeit
    {
        // For example, a stored 3 reads as 3, and a stored -1 reads as null.
        get => _amazonAngebotBase.Bearbeitungszeit == -1 ? null : _amazonAngebotBase.Bearbeitungszeit;
        set => _amazonAngebotBase.Bearbeitungszeit = value == -1 ? null : value;
    }

    [Display(Name = "ListViewColumn_DisplayAttribute_Verfuegbarkeitsdatum",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("Verfügbarkeitsdatum", Visibility = ListViewColumnVisibility.Show,
        ValueType = ListViewValueType.DateTime)]
    public DateTime? Restockdate
    {
        get => _amazonAngebotBase.Restockdate;
        set => _amazonAngebotBase.Restockdate = value;
    }

    [Display(Name = "ListViewColumn_DisplayAttribute_Sonderpreis_Start",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("Sonderpreis Start", ValueType = ListViewValueType.DateTime,
        Visibility = ListViewColumnVisibility.Show)]
    public DateTime? SaleStart => _amazonAngebotBase.SaleStart;

    [Display(Name = "ListViewColumn_DisplayAttribute_Sonderpreis_Ende",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("Sonderpreis Ende", ValueType = ListViewValueType.DateTime,
        Visibility = ListViewColumnVisibility.Show)]
    public DateTime? SaleEnd => _amazonAngebotBase.SaleEnd;

    [Display(Name = "ListViewColumn_DisplayAttribute_Sonderpreis",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("Sonderpreis", Visibility = ListViewColumnVisibility.Show)]
    public decimal? SalePrice => _amazonAngebotBase.SalePrice;

    [Display(Name = "ListViewColumn_DisplayAttribute_Verkaufsdaten_vom",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("Verkaufsdaten vom", Visibility = ListViewColumnVisibility.Show)]
    public DateTime? Sellerdaten => _amazonAngebotBase.Sellerdaten;

    /// <summary>
    /// Shows a pending label while a switch is requested but not yet recorded. For example,
    /// SwitchFulfillmentTo 2 with LastSwitchFulfillmentTo null and FulfilledNetwork "AFN" yields
    /// "AFN ausstehend". Any other network value, null included, yields "MFN ausstehend".
    /// </summary>
    [Display(Name = "ListViewColumn_DisplayAttribute_FulfillmentChannel_Sendestatus",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("FulfillmentChannel Sendestatus", Visibility = ListViewColumnVisibility.Show)]
    public string FulfilledNetwork
    {
        get
        {
            // Once LastSwitchFulfillmentTo has a value, or SwitchFulfillmentTo is null or not
            // positive, the stored network is returned unchanged.
            if (!_amazonAngebotBase.LastSwitchFulfillmentTo.HasValue &&
                _amazonAngebotBase.SwitchFulfillmentTo > 0)
            {
                return _amazonAngebotBase.FulfilledNetwork == "AFN"
                    ? "AFN ausstehend"
                    : "MFN ausstehend";
            }

            return _amazonAngebotBase.FulfilledNetwork;
        }
    }

    [Display(Name = "ListViewColumn_DisplayAttribute_Zustandstext",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("Zustandstext", Visibility = ListViewColumnVisibility.Show)]
    public string? Conditionnote
    {
        get => _amazonAngebotBase.Conditionnote;
        set => _amazonAngebotBase.Conditionnote = value;
    }

    /// <summary>
    /// A missing condition is shown as AmazonCode.UsedAcceptable rather than as null.
    /// </summary>
    [Display(Name = "ListViewColumn_DisplayAttribute_Standard_Zustand",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("Standard Zustand", Visibility = ListViewColumnVisibility.Show)]
    public AmazonCode Condition =>
        !_amazonAngebotBase.Condition.HasValue ? AmazonCode.UsedAcceptable : _amazonAngebotBase.Condition.Value;

    [Display(Name = "ListViewColumn_DisplayAttribute_Amazon_VK_Brutto_neu_eingestellt",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("Amazon VK Brutto (neu eingestellt)",
        Visibility = ListViewColumnVisibility.Show)]
    public decimal? AmazonVk => _amazonAngebotBase.AmazonVk;

    [Display(Name = "ListViewColumn_DisplayAttribute_Wawi_verfuegbar",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("Wawi verfügbar",
        Visibility = ListViewColumnVisibility.Show)]
    public decimal? Verfuegbar => _amazonAngebotBase.Verfuegbar;

    /// <summary>
    /// Negative values are clamped to 0, so -4 shows as 0. A null value stays null, because the
    /// lifted comparison null &lt; 0 is false.
    /// </summary>
    [ListViewColumn("Wawi verfügbar - FBA", Visibility = ListViewColumnVisibility.Show)]
    public decimal? VerfuegbarExternOhneFba =>
        _amazonAngebotBase.VerfuegbarExternOhneFba < 0 ? 0 : _amazonAngebotBase.VerfuegbarExternOhneFba;

    [Display(Name = "ListViewColumn_DisplayAttribute_FBA_FNSKU",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("FBA FNSKU", Visibility = ListViewColumnVisibility.Show)]
    public string? Fnsku => _amazonAngebotBase.Fnsku;

    [Display(Name = "ListViewColumn_DisplayAttribute_FBA_Volumen",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("FBA Volumen", Visibility = ListViewColumnVisibility.Show)]
    public decimal? Volume => _amazonAngebotBase.Volume;
    
    [Display(Name = "ListViewColumn_DisplayAttribute_FBA_Verfuegbar",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("FBA Verfügbar",
        Visibility = ListViewColumnVisibility.Show)]
    public int? FfbaQuantity => _amazonAngebotBase.FfbaQuantity;

    [Display(Name = "ListViewColumn_DisplayAttribute_FBA_Auf_Lager",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("FBA Auf Lager", Visibility = ListViewColumnVisibility.Show)]
    public int? QuantityWarehouse => _amazonAngebotBase.QuantityWarehouse;

    [Display(Name = "ListViewColumn_DisplayAttribute_FBA_Unverkaeuflich",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("FBA Unverkäuflich", Visibility = ListViewColumnVisibility.Show)]
    public int? QuantityUnsellable => _amazonAngebotBase.QuantityUnsellable;

    [Display(Name = "ListViewColumn_DisplayAttribute_FBA_Reserviert",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("FBA Reserviert", Visibility = ListViewColumnVisibility.Show)]
    public int? QuantityReserved => _amazonAngebotBase.QuantityReserved;

    [Display(Name = "ListViewColumn_DisplayAttribute_FBA_Inbound_Working",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("FBA Inbound Working", Visibility = ListViewColumnVisibility.Show)]
    public int? QuantityInboundWorking => _amazonAngebotBase.QuantityInboundWorking;

    [Display(Name = "ListViewColumn_DisplayAttribute_FBA_Inbound_Shipped",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("FBA Inbound Shipped", Visibility = ListViewColumnVisibility.Show)]
    public int? QuantityInboundShipped => _amazonAngebotBase.QuantityInboundShipped;

    [Display(Name = "ListViewColumn_DisplayAttribute_FBA_Inbound_Receiving",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("FBA Inbound Receiving", Visibility = ListViewColumnVisibility.Show)]
    public int? QuantityReceiving => _amazonAngebotBase.QuantityReceiving;

    [Display(Name = "ListViewColumn_DisplayAttribute_FBA_Gesamt",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("FBA Gesamt", Visibility = ListViewColumnVisibility.Show)]
    public int? QuantityTotal => _amazonAngebotBase.QuantityTotal;

    [Display(Name = "ListViewColumn_DisplayAttribute_Steuercode",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("Steuercode", Width = 100)]
    public string SteuercodeName => _amazonAngebotBase.SteuercodeName;

    [Display(Name = "ListViewColumn_DisplayAttribute_Versandgruppe",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("Versandgruppe", Width = 100)]
    public string Versandgruppe => _amazonAngebotBase.Versandgruppe;

    [Display(Name = "ListViewColumn_DisplayAttribute_VersandgruppeAmazon",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("Versandgruppe Amazon", Width = 100)]
    public string VersandgruppeAmazon => _amazonAngebotBase.VersandgruppeAmazon;

    /// <summary>
    /// A null stored flag reads as false. Writing always stores a non-null bool.
    /// </summary>
    [Display(Name = "ListViewColumn_DisplayAttribute_B2B_Preise_senden",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("B2B Preise senden", Visibility = ListViewColumnVisibility.Show, Width = 80)]
    public bool B2BPreiseSenden
    {
        get => _amazonAngebotBase.B2BPreiseSenden ?? false;
        set => _amazonAngebotBase.B2BPreiseSenden = value;
    }
    
    public int UserId => _amazonAngebotBase.UserId;

    [Display(Name = "ListViewColumn_DisplayAttribute_Bestand_aktiv",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("Bestand aktiv", Visibility = ListViewColumnVisibility.Show)]
    public bool LagerAktiv => _amazonAngebotBase.LagerAktiv;

    
    [Display(Name = "ListViewColumn_DisplayAttribute_ueberverkaeufe_erlauben",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("Überverkäufe erlauben", Visibility = ListViewColumnVisibility.Show)]
    public bool LagerKleinerNull => _amazonAngebotBase.LagerKleinerNull;


    /// <summary>
    /// Null reads as false. When true, BeforeRender paints every cell of a non-parent row light
    /// green, over the earlier colours.
    /// </summary>
    [ListViewColumn("Von Preis- und Bestandsänderungen ausschließen")]
    public bool PreisUndBestandsaenderungenAusschliessen
    {
        get => _amazonAngebotBase.PreisUndBestandsaenderungenAusschliessen ?? false;
        set => _amazonAngebotBase.PreisUndBestandsaenderungenAusschliessen = value;
    }

    /// <summary>
    /// True only when the stored value is exactly 1. Null, 0 or any other number count as not a
    /// parent. Almost every colour and edit rule in BeforeRender is skipped or reversed for parent
    /// items.
    /// </summary>
    [Display(Name = "ListViewColumn_DisplayAttribute_Vaterartikel",
        ResourceType = typeof(MarktplatzAmazonResources))]
    [ListViewColumn("Vaterartikel", Visibility = ListViewColumnVisibility.Show)]
    public bool IstVater
    {
        get
        {
            if (_amazonAngebotBase.IstVater.HasValue)
            {
                return _amazonAngebotBase.IstVater == 1;
            }

            return false;
        }
    }

    /// <summary>
    /// These raw fields feed ArtikelstatusInWawi, Verfuegbarkeit and BestandsModus below.
    /// </summary>
    public int? LagerSenden => _amazonAngebotBase.LagerSenden;
    public int? ArtikelId => _amazonAngebotBase.ArtikelId;
    public short? ChangedQuantity => _amazonAngebotBase.ChangedQuantity;
    public short? Delete => _amazonAngebotBase.Delete;
    public short? ChangedPrice => _amazonAngebotBase.ChangedPrice;
    public int HasPrice => _amazonAngebotBase.HasPrice;
    public string Upc => _amazonAngebotBase.Upc;
    public int? DefaultFulfillmentChannelQuantity => _amazonAngebotBase.DefaultFulfillmentChannelQuantity;
    public int? ContactArtikelId => _amazonAngebotBase.ContactArtikelId;
    public int? ContactHerstellerId => _amazonAngebotBase.ContactHerstellerId;

    #endregion

    #region Zustand in Wawi

    /// <summary>
    /// Returns a status code that BeforeRender compares with ArtikelstatusWawi values. A positive
    /// Delete value is returned as the code itself. Otherwise a missing ArtikelId gives the
    /// not-yet-imported code, and everything else gives -1, which matches no colour.
    /// </summary>
    private int ArtikelstatusInWawi
    {
        get
        {
            // A null, zero or negative Delete falls through, because the lifted comparison with
            // null is false.
            if (Delete > 0)
            {
                return Delete.Value;
            }

            if (ArtikelId == null)
            {
                return (int)ArtikelstatusWawi.ArtikelWurdeNochNichtImportiert;
            }

            return -1;
        }
    }

    /// <summary>
    /// Status for the "Wawi verfügbar - Puffer" cell. Inactive stock, or allowed overselling, wins
    /// first. Otherwise the default-channel quantity is compared with Verfuegbar. For example, 5
    /// against 8 gives ReduziertDurchApi, and 9 against 8 gives ErhoehtDurchApi.
    /// </summary>
    private int Verfuegbarkeit
    {
        get
        {
            if (!LagerAktiv || LagerKleinerNull)
            {
                return (int)VerfuegbarkeitStatus.ReduziertDurchDeaktivierung;
            }

            // The "!" only silences nullability warnings. If either value is null, both
            // comparisons are false and the result is -1.
            if (((decimal?)DefaultFulfillmentChannelQuantity)! < Verfuegbar)
            {
                return (int)VerfuegbarkeitStatus.ReduziertDurchApi;
            }

            if (((decimal?)DefaultFulfillmentChannelQuantity)! > Verfuegbar)
            {
                return (int)VerfuegbarkeitStatus.ErhoehtDurchApi;
            }

            return -1;
        }
    }

    /// <summary>
    /// True only when a new price with a value above zero is set. Null or 0 give false.
    /// </summary>
    private bool IstEditierbareSpalte => Preis is > 0;

    public bool IstZugeordnet => _amazonAngebotBase.IstZugeordnet;

    /// <summary>
    /// Stock-mode code for the "Bestand Amazon" cell, checked in a fixed order where the first
    /// match wins. It is computed only when LagerSenden is 1; otherwise it returns -1. The FBA
    /// checks run before the manual checks, and the in-transit check comes last.
    /// </summary>
    private int BestandsModus
    {
        get
        {
            if (LagerSenden != 1)
            {
                return -1;
            }

            // Both strings must be non-empty. A channel other than "DEFAULT" then gives
            // FbaNotSellable when the warehouse condition is "UNSELLABLE", and CombinedDespite
            // otherwise. Both comparisons ignore case.
            if (!string.IsNullOrEmpty(FulfillmentChannel) && !string.IsNullOrEmpty(WarehouseConditiontype))
            {
                if (!FulfillmentChannel.Equals("DEFAULT", StringComparison.CurrentCultureIgnoreCase) &&
                    !WarehouseConditiontype.Equals("UNSELLABLE", StringComparison.CurrentCultureIgnoreCase))
                {
                    return ((int)NurFbaBest.CombinedDespite);
                }

                if (!FulfillmentChannel.Equals("DEFAULT", StringComparison.CurrentCultureIgnoreCase) &&
                    WarehouseConditiontype.Equals("UNSELLABLE", StringComparison.CurrentCultureIgnoreCase))
                {
                    return (int)NurFbaBest.FbaNotSellable;
                }
            }
            // The && binds tighter than ||, so a missing MaxBestand alone satisfies the second
            // group. For example, VerfuegbarExtern 3 with no MaxBestand gives Manuell. A null
            // VerfuegbarExtern fails the first group.
            if ((VerfuegbarExtern >= 0 || VerfuegbarExtern < 0 && DefaultFulfillmentChannelQuantity is > 0) &&
                (!MaxBestand.HasValue || VerfuegbarExtern < ((decimal?)MaxBestand) && LagerAktiv && !LagerKleinerNull &&
                    VerfuegbarExtern.GetValueOrDefault() != ((decimal?)DefaultFulfillmentChannelQuantity).GetValueOrDefault()))
            {
                return (int)NurFbaBest.Manuell;
            }

            // For example, MaxBestand 5 with VerfuegbarExtern 8 and default quantity 8 gives
            // Manuell, because 5 is not more than 8 and 5 differs from 8. MaxBestand equal to the
            // default quantity does not match.
            if (MaxBestand >= 0 && (((decimal?)MaxBestand) <= VerfuegbarExtern || !LagerAktiv || LagerKleinerNull) &&
                MaxBestand.GetValueOrDefault() != ((int?)DefaultFulfillmentChannelQuantity).GetValueOrDefault())
            {
                return (int)NurFbaBest.Manuell;
            }
            // An offer without an article still counts as manual when its MaxBestand, or 0 when
            // null, differs from the default quantity, or 0 when null.
            if (ArtikelId == null && MaxBestand.GetValueOrDefault() !=
                ((int?)DefaultFulfillmentChannelQuantity).GetValueOrDefault())
            {
                return (int)NurFbaBest.Manuell;
            }
            // Reached only when no manual rule matched. A ChangedQuantity of 1 marks the stock as
            // in transit.
            if (ChangedQuantity.GetValueOrDefault() == 1)
            {
                return (int)NurFbaBest.AufDemWeg;
            }
            return -1;
        }
    }

    /// <summary>
    /// Processing time may be edited unless nBearbeitungszeitAnpassen is exactly 1. A null value
    /// counts as 0, so editing is allowed.
    /// </summary>
    private bool BearbeitungszeitSetzenErlauben
    {
        get
        {
            if (_amazonAngebotBase.nBearbeitungszeitAnpassen.GetValueOrDefault() == 1)
            {
                return false;
            }

            return true;
        }
    }
    #endregion

    /// <summary>
    /// Throws InvalidOperationException for null as well as for any other type, because the type
    /// pattern fails on null. Offers with the same Id compare as 0. Different offers compare by
    /// Itemname with the current culture, so two different offers with equal names also give 0.
    /// </summary>
    public int CompareTo(object? obj)
    {
        if (obj is not AmazonAngebotViewmodel amazonAngebotViewmodel)
        {
            throw new InvalidOperationException(
                $"Objekt vom Typ {typeof(AmazonAngebotViewmodel).Name} erwartet!");
        }

        if (_amazonAngebotBase.Id != amazonAngebotViewmodel._amazonAngebotBase.Id)
        {
            return string.Compare(Itemname, amazonAngebotViewmodel.Itemname, StringComparison.CurrentCulture);
        }

        return 0;
    }
    
    /// <summary>
    /// Runs for each cell, with args.ColumnName naming the column. Later assignments to
    /// BackgroundColor overwrite earlier ones, so the order sets priority. The error red comes last
    /// and wins, before it the exclusion green. Parent rows stay LightSteelBlue, because every
    /// later colour rule skips them.
    /// </summary>
    public void BeforeRender(ListViewRenderArgs args)
    {
        // Row-wide colours by Wawi status, only for non-parents. A status of -1 matches neither
        // branch and leaves the colour as it was.
        if (ArtikelstatusInWawi == (int)ArtikelstatusWawi.WarenAnAmazonUeberMehrereAuftraegeImportiert &&
            !IstVater)
        {
            args.BackgroundColor = Color.LightSalmon;
        }
        else if (ArtikelstatusInWawi == (int)ArtikelstatusWawi.ArtikelWurdeNochNichtImportiert && !IstVater)
        {
            args.BackgroundColor = Color.PeachPuff;
        }

        if (IstVater)
        {
            args.BackgroundColor = Color.LightSteelBlue;
        }

        // Matches the column name against the resource text, ignoring case, rather than against
        // WawiVerfügbarPufferField. The colours apply only when those two texts agree. A
        // Verfuegbarkeit of -1 leaves the colour unchanged.
        if (string.Equals(args.ColumnName, MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Wawi_verfuegbar_Puffer,
                StringComparison.InvariantCultureIgnoreCase) && !IstVater)
        {
            switch (Verfuegbarkeit)
            {
                case (int)VerfuegbarkeitStatus.ReduziertDurchDeaktivierung:
                    args.BackgroundColor = Color.Yellow;
                    break;
                case (int)VerfuegbarkeitStatus.ReduziertDurchApi:
                    args.BackgroundColor = Color.LightGreen;
                    break;
                case (int)VerfuegbarkeitStatus.ErhoehtDurchApi:
                    args.BackgroundColor = Color.OrangeRed;
                    break;
            }
        }

        if (args.ColumnName.Equals("Versandgruppe"))
        {
            // Null is treated as empty text, so null and "" count as equal, while any other
            // difference gives gold.
            if (!string.Equals(Versandgruppe ?? string.Empty, VersandgruppeAmazon ?? string.Empty,
                    StringComparison.InvariantCulture) && !IstVater)
            {
                args.BackgroundColor = Color.Gold;
            }
        }

        // An editable new price takes priority over the changed-price marker: if both apply, the
        // cell is light blue, not gold.
        if (args.ColumnName == PreisField && IstEditierbareSpalte && !IstVater)
        {
            args.BackgroundColor = Color.LightSkyBlue;
        }
        else if (args.ColumnName == PreisField &&
                 ChangedPrice.GetValueOrDefault() == 1 && !IstVater)
        {
            args.BackgroundColor = Color.Gold;
        }

        if (args.ColumnName == BestandField && !IstVater)
        {
            // Colours the stock cell by BestandsModus. A result of -1 keeps whatever colour the
            // row already has.
            switch (BestandsModus)
            {
                case (int)NurFbaBest.CombinedDespite:
                    args.BackgroundColor = Color.LightGreen;
                    break;
                case (int)NurFbaBest.Manuell:
                    args.BackgroundColor = Color.LightSkyBlue;
                    break;
                case (int)NurFbaBest.AufDemWeg:
                    args.BackgroundColor = Color.Gold;
                    break;
                case (int)NurFbaBest.FbaNotSellable:
                    args.BackgroundColor = Color.Red;
                    break;
            }
        }

        // Applies to every column of the row, so it replaces the status, availability, price and
        // stock colours set above.
        if (PreisUndBestandsaenderungenAusschliessen && !IstVater)
        {
            args.BackgroundColor = Color.LightGreen;
        }

        // Editing is only ever switched off here. Nothing in this method sets IsEditable to true.
        if (args.ColumnName.Equals(BearbeitungszeitField))
        {
            if (!BearbeitungszeitSetzenErlauben || IstVater)
            {
                args.IsEditable = false;
            }
        }

        // Reads the error count through the base class's Business property. One or more errors
        // turns every cell of a non-parent row red, and no later line overrides that.
        if (Business.AngebotFehlerAnzahl.HasValue && Business.AngebotFehlerAnzahl.Value > 0 && !IstVater)
        {
            args.BackgroundColor = Color.Red;
        }

        // The new price stays editable only while PreisAnpassungSenden is set on the business
        // object and the row is not a parent.
        if (args.ColumnName.Equals("Preis Neu"))
        {
            if (!_amazonAngebotBase.PreisAnpassungSenden || IstVater)
            {
                args.IsEditable = false;
            }
        }
        // These literals must match the names in the column attributes. For parent rows they lock
        // the remaining writable columns.
        if ((args.ColumnName.Equals("Max Bestand Neu") ||
            args.ColumnName.Equals("Von Preis- und Bestandsänderungen ausschließen") ||
            args.ColumnName.Equals("Verfügbarkeitsdatum") ||
            args.ColumnName.Equals("Zustandstext") ||
            args.ColumnName.Equals("B2B Preise senden")) && IstVater)
        {
            args.IsEditable = false;
        }
    }
    
    /// <summary>
    /// Returns the column's PropertyName when it is non-empty. A null column, or a null or empty
    /// name, gives null, so callers never receive an empty string.
    /// </summary>
    public static string? GetPropertyName(IListViewColumn? column)
    {
        if (column is null)
            return null;

        if (!string.IsNullOrEmpty(column.PropertyName))
            return column.PropertyName;

        return null;
    }
}
