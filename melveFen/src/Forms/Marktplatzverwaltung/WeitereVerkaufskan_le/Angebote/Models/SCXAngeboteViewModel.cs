/*
 * Wraps one sales-channel offer business object so a list view can show it, sort it and style it.
 * Every column property reads straight from the wrapped object on each access. Two stock-limit
 * properties also write back to it. GetPropertyName turns a list column into the business-object
 * property name to sort or filter by, with two columns remapped. CompareTo gives rows a stable
 * order by offer number and then channel. BeforeRender is called per cell and can lock editing or
 * tint the row, based on the offer's status, type and ids.
 */
using System;
using System.ComponentModel.DataAnnotations;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Framework.Core.Tools;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Enums;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using prireTec.BusinessLayer.Marktplatzverwaltung.SCXAngeboteListe;

namespace melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.Angebote.Models;

/// <summary>
/// View model for one sales-channel offer row: exposes offer, stock and price data as list columns
/// and decides per cell whether it is editable and whether the row is highlighted.
/// </summary>
public class SCXAngeboteViewModel : ViewModelBase<SCXAngeboteBase>, IListViewCustomRendering, IComparable
{
    /// <summary>
    /// Column identifiers that GetPropertyName maps to business-object properties other than the
    /// column's own property.
    /// </summary>
    internal const string AngebotsNummer = "Angebotsnummer";
    /// <summary>
    /// No property of this view model is named Bruttopreis, so this identifier is only resolved
    /// through the remap in GetPropertyName.
    /// </summary>
    internal const string Bruttopreis = "Bruttopreis";

    /// <summary>
    /// Holds the same object that is handed to the base constructor. Columns read through this
    /// reference on every access instead of caching values, so a change to the business object
    /// shows at the next read.
    /// </summary>
    private readonly SCXAngeboteBase _angebotBase;

    /// <inheritdoc />
    public SCXAngeboteViewModel(SCXAngeboteBase business) : base(business)
    {
        // Kept in a typed field so the getters below can reach the offer-specific members of the
        // business object.
        _angebotBase = business;
    }

    /// <summary>
    /// A kOffer of 0 or below is shown as the localized placeholder text instead of a number. For
    /// example, kOffer 1234 shows "1234", while kOffer 0 shows the placeholder.
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(MarktplatzScxResources.ListViewColumn_DisplayAttribute_Angebotsnummer))]
    [ListViewColumn("Angebotsnummer", Visibility = ListViewColumnVisibility.Always, IsEditable = false)]
    public string InterneAngebotsnummer => 
        _angebotBase.kOffer > 0 ? _angebotBase.kOffer.ToString() : MarktplatzScxResources.Interne_Angebotsnummer_Nicht_vorhanden;

    /// <summary>
    /// This is the raw numeric key. CompareTo sorts on it, and BeforeRender treats a value below 1
    /// as having no offer number.
    /// </summary>
    public long kOffer => _angebotBase.kOffer;

    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(MarktplatzScxResources.ListViewColumn_DisplayAttribute_SKU))]
    [ListViewColumn("SKU", Visibility = ListViewColumnVisibility.Always)]
    public string? SKU => _angebotBase.SKU;

    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(MarktplatzScxResources.ListViewColumn_DisplayAttribute_WawiArtikelnummer))]
    [ListViewColumn("Wawi-Artikelnummer", Visibility = ListViewColumnVisibility.Always)]
    public string? ArtNr => _angebotBase.ArtNr;

    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(MarktplatzScxResources.ListViewColumn_DisplayAttribute_Angebotstitel))]
    [ListViewColumn("Angebotstitel", Visibility = ListViewColumnVisibility.Init)]
    public string OfferTitle => _angebotBase.OfferTitle;

    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(MarktplatzScxResources.ListViewColumn_DisplayAttribute_Channel))]
    [ListViewColumn("Channel", Visibility = ListViewColumnVisibility.Always)]
    public string Channel => _angebotBase.Channel;  

    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(MarktplatzScxResources.ListViewColumn_DisplayAttribute_IndividuellerVkNetto))]
    [ListViewColumn("Nettopreis", Visibility = ListViewColumnVisibility.Init)]
    public decimal? Nettopreis => _angebotBase.NettoPreis;

    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(MarktplatzScxResources.ListViewColumn_DisplayAttribute_VerkaufskanalMenge))]
    [ListViewColumn("VerkaufskanalMenge", Visibility = ListViewColumnVisibility.Always)]
    public decimal? Quantity => _angebotBase.Quantity;

    /// <summary>
    /// A null stock limit reads as 0, so the column cannot tell an unset limit from a zero one. The
    /// setter always stores the int it receives, never null. BeforeRender can lock this cell.
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(MarktplatzScxResources.ListViewColumn_DisplayAttribute_MindestBestand))]
    [ListViewColumn("MindestBestand", Visibility = ListViewColumnVisibility.Always)]
    public int MindestBestand { get => (int)(_angebotBase.MindestBestand ?? 0); set => _angebotBase.MindestBestand = value; }

    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(MarktplatzScxResources.ListViewColumn_DisplayAttribute_MaximalerBestand))]
    [ListViewColumn("MaximalerBestand", Visibility = ListViewColumnVisibility.Always)]
    public int MaximalerBestand { get => (int)(_angebotBase.MaximalerBestand ?? 0); set => _angebotBase.MaximalerBestand = value; }

    /// <summary>
    /// The stored status value is cast to the enum, and the enum's display name is what gets shown.
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(MarktplatzScxResources.ListViewColumn_DisplayAttribute_Status))]
    [ListViewColumn("Status", Visibility = ListViewColumnVisibility.Always)]
    public string Status => EnumHelper.GetEnumDisplayname((ScxAngebotStatus)_angebotBase.Status);

    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(MarktplatzScxResources.ListViewColumn_DisplayAttribute_WawiStatus))]
    [ListViewColumn("Bevorstehende Aktion", Visibility = ListViewColumnVisibility.Always)]
    public string WawiStatus => EnumHelper.GetEnumDisplayname((ScxAngebotWawiStatus)_angebotBase.WawiStatus);

    /// <summary>
    /// The stored timestamp is converted to local time for display; a value whose Kind is
    /// Unspecified is treated as UTC by ToLocalTime.
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(MarktplatzScxResources.ListViewColumn_DisplayAttribute_Ablaufdatum))]
    [ListViewColumn("Ablaufdatum", Visibility = ListViewColumnVisibility.Always)]
    public DateTime? ExpirationDate => _angebotBase.ExpirationDate?.ToLocalTime();
        
    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(MarktplatzScxResources.ListViewColumn_DisplayAttribute_Kategorie))]
    [ListViewColumn("Kategorie", Visibility = ListViewColumnVisibility.Init)]
    public string? ChannelCategoryId => _angebotBase.ChannelCategoryId;

    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(MarktplatzScxResources.ListViewColumn_DisplayAttribute_Kategoriename))]
    [ListViewColumn("Kategoriename", Visibility = ListViewColumnVisibility.Init)]
    public string ChannelCategoryName => _angebotBase.ChannelCategoryName;

    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(MarktplatzScxResources.ListViewColumn_DisplayAttribute_VkNetto))]
    [ListViewColumn("VkNetto", Visibility = ListViewColumnVisibility.Init)]
    public decimal? VkNetto => _angebotBase.VKNetto;

    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(MarktplatzScxResources.ListViewColumn_DisplayAttribute_Währung))]
    [ListViewColumn("Währung", Visibility = ListViewColumnVisibility.Init)]
    public string? Waehrung => _angebotBase.Waehrung;
    
    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(MarktplatzScxResources.ListViewColumn_DisplayAttribute_VerfügbarerBestand))]
    [ListViewColumn("Verfügbarer Bestand", Visibility = ListViewColumnVisibility.Init)]
    public decimal? Verfuegbar => _angebotBase.Verfuegbar;

    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(MarktplatzScxResources.ListViewColumn_DisplayAttribute_InAufträgen))]
    [ListViewColumn("In Aufträgen", Visibility = ListViewColumnVisibility.Init)]
    public decimal? InAuftraegen => _angebotBase.InAuftraegen;

    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(MarktplatzScxResources.ListViewColumn_DisplayAttribute_Zulauf))]
    [ListViewColumn("Zulauf", Visibility = ListViewColumnVisibility.Init)]
    public decimal? Zulauf => _angebotBase.Zulauf;

    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(MarktplatzScxResources.ListViewColumn_DisplayAttribute_GTIN))]
    [ListViewColumn("GTIN", Visibility = ListViewColumnVisibility.Init)]
    public string? GTIN => _angebotBase.GTIN;

    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(MarktplatzScxResources.ListViewColumn_DisplayAttribute_Artikelgewicht))]
    [ListViewColumn("Artikelgewicht", Visibility = ListViewColumnVisibility.Init)]
    public decimal? ArtGewicht => _angebotBase.ArtGewicht;

    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(MarktplatzScxResources.ListViewColumn_DisplayAttribute_HAN))]
    [ListViewColumn("HAN", Visibility = ListViewColumnVisibility.Init)]
    public string? HAN => _angebotBase.HAN;

    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(MarktplatzScxResources.ListViewColumn_DisplayAttribute_ISBN))]
    [ListViewColumn("ISBN", Visibility = ListViewColumnVisibility.Init)]
    public string? ISBN => _angebotBase.ISBN;

    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(MarktplatzScxResources.ListViewColumn_DisplayAttribute_ASIN))]
    [ListViewColumn("ASIN", Visibility = ListViewColumnVisibility.Init)]
    public string? ASIN => _angebotBase.ASIN;

    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(MarktplatzScxResources.ListViewColumn_DisplayAttribute_Hersteller))]
    [ListViewColumn("Hersteller", Visibility = ListViewColumnVisibility.Init)]
    public string? Hersteller => _angebotBase.Hersteller;

    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(MarktplatzScxResources.ListViewColumn_DisplayAttribute_EKNetto))]
    [ListViewColumn("EK netto", Visibility = ListViewColumnVisibility.Init)]
    public decimal? EKNetto => _angebotBase.EKNetto;

    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(MarktplatzScxResources.ListViewColumn_DisplayAttribute_AktivSeit))]
    [ListViewColumn("Aktiv seit", Visibility = ListViewColumnVisibility.Init)]
    public DateTime? ActiveSince => _angebotBase.ActiveSince?.ToLocalTime();

    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(MarktplatzScxResources.ListViewColumn_DisplayAttribute_Bearbeitungszeit))]
    [ListViewColumn("Bearbeitungszeit", Visibility = ListViewColumnVisibility.Init)]
    public int? Bearbeitungszeit => _angebotBase.Bearbeitungszeit;

    /// <summary>
    /// Unlike the other date columns, this value is passed through as stored, without ToLocalTime.
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(MarktplatzScxResources.ListViewColumn_DisplayAttribute_ZulaufVerfügbarAm))]
    [ListViewColumn("Zulauf verfügbar am", Visibility = ListViewColumnVisibility.Init)]
    public DateTime? ZulaufVerfuegbarAm => _angebotBase.ZulaufVerfuegbarAm;

    /// <summary>
    /// BeforeRender locks the stock limits and the last sent price for any value other than 0.
    /// </summary>
    public byte Angebotstyp => _angebotBase.Angebotstyp;

    public bool IsListed => _angebotBase.IsListed;

    public string ListingUrl => _angebotBase.ListingUrl;

    public byte? nType => _angebotBase.nType;

    public int ShopId => _angebotBase.ShopId;

    public int ShopScxId => _angebotBase.ShopScxId;

    public int? ArtikelId => _angebotBase.ArtikelId;

    /// <summary>
    /// This is the same status as the Status column, but typed, so BeforeRender can compare it with
    /// the error state.
    /// </summary>
    public ScxAngebotStatus AngebotStatus => (ScxAngebotStatus)_angebotBase.Status;

    public int? CategoryId => _angebotBase.CategoryId;

    public int LoeschintervallSchwebendAngebot => _angebotBase.LoeschintervallSchwebendAngebot;

    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(MarktplatzScxResources.ListViewColumn_DisplayAttribute_Account))]
    [ListViewColumn("Account", Visibility = ListViewColumnVisibility.Init)]
    public string? Shopname => _angebotBase.Shopname;

    public bool IsExtern => _angebotBase.IsExtern;

    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(MarktplatzScxResources.ListViewColumn_DisplayAttribute_Angebot_aktualisiert))]
    [ListViewColumn("LetzterUpload", Visibility = ListViewColumnVisibility.Init)]
    public DateTime? LetzterUpload => _angebotBase.LetzterUpload?.ToLocalTime();

    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(MarktplatzScxResources.ListViewColumn_DisplayAttribute_Bestand_aktualisiert))]
    [ListViewColumn("QuantityUpdatedAt", Visibility = ListViewColumnVisibility.Init)]
    public DateTime? QuantityUpdatedAt => _angebotBase.QuantityUpdatedAt?.ToLocalTime();

    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(MarktplatzScxResources.ListViewColumn_DisplayAttribute_Preis_aktualisiert))]
    [ListViewColumn("PriceUpdatedUtc", Visibility = ListViewColumnVisibility.Init)]
    public DateTime? PriceUpdatedUtc => _angebotBase.PriceUpdatedUtc?.ToLocalTime();

    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(MarktplatzScxResources.ListViewColumn_DisplayAttribute_Statusrueckmeldung_erhalten))]
    [ListViewColumn("StatusReceivedUtc", Visibility = ListViewColumnVisibility.Init)]
    public DateTime? StatusReceivedUtc => _angebotBase.StatusReceivedUtc?.ToLocalTime() ?? _angebotBase.StatusReceivedUtc;

    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(MarktplatzScxResources.ListViewColumn_DisplayAttribute_ChannelOfferId))]
    [ListViewColumn("ChannelOfferId", Visibility = ListViewColumnVisibility.Init)]
    public string? ChannelOfferId => _angebotBase.ChannelOfferId;

    public bool BestandsaktualisierungEnabled => _angebotBase.BestandsaktualisierungEnabled;

    /// <summary>
    /// Returns the business-object property a column sorts or filters by; null for a null column or
    /// one without a property name.
    /// </summary>
    public static string? GetPropertyName(IListViewColumn column)
    {
        // A null column yields null instead of throwing. A column whose Identifier is null would
        // still throw at the Equals call below.
        if (column == null)
        {
            return null;
        }

        // The identifier comparison is ordinal and case-sensitive, so only the exact text
        // "Angebotsnummer" is remapped. In that case the result is "Id", whatever the column's
        // PropertyName holds.
        if (column.Identifier.Equals(AngebotsNummer))
        {
            // The offer number column shows a text, so it is mapped to the numeric Id.
            return nameof(SCXAngeboteBase.Id);
        }

        if (column.Identifier.Equals(Bruttopreis))
        {
            // The gross price column is mapped to the net price property.
            return nameof(SCXAngeboteBase.NettoPreis);
        }

        // The two remaps above are checked first, so they apply even to columns without a property
        // name. Any other column with a null or empty PropertyName yields null.
        if (string.IsNullOrEmpty(column.PropertyName))
        {
            return null;
        }

        return column.PropertyName;
    }

    /// <inheritdoc />
    public int CompareTo(object? obj)
    {
        // A null argument also fails this pattern test, so comparing with null throws rather than
        // returning a positive value. Sorting a list that mixes other types with this one will
        // throw.
        if (obj is not SCXAngeboteViewModel scxAngebotBase)
        {
            throw new InvalidOperationException("Objekt vom Typ SCXAngeboteViewModel erwartet!");
        }

        // Orders by offer number, then by channel: 0 only when both are equal.
        var vergleich = kOffer.CompareTo(scxAngebotBase.kOffer);
        // For example, kOffer 5 against 7 gives a negative result whatever the channels are. Two
        // rows with kOffer 5 and channels "A" and "B" also give a negative result. CompareOrdinal
        // orders a null channel before any non-null one.
        return vergleich != 0 ? vergleich : string.CompareOrdinal(Channel, scxAngebotBase.Channel);
    }

    /// <summary>
    /// Runs once per rendered cell. It only ever sets IsEditable to false and only sets a
    /// background color, never resets either. So a cell that passes every check keeps whatever
    /// editability and color the caller set in args.
    /// </summary>
    public void BeforeRender(ListViewRenderArgs args)
    {
        // Column names are compared with the localized display names, ignoring case, so they must
        // match the Display attributes' resource texts.
        if (args.ColumnName.Equals(MarktplatzScxResources.ListViewColumn_DisplayAttribute_MindestBestand, StringComparison.InvariantCultureIgnoreCase)
            || args.ColumnName.Equals(MarktplatzScxResources.ListViewColumn_DisplayAttribute_MaximalerBestand, StringComparison.InvariantCultureIgnoreCase))
        {
            // Stock limits stay locked when the offer has no channel article data, while it is
            // being created or updated, or when its offer type is not 0.
            if (_angebotBase.VerkaufskanalArtikelDataId < 1
                || _angebotBase.Status == (byte)ScxAngebotStatus.WirdAngelegt
                || _angebotBase.Status == (byte)ScxAngebotStatus.WirdAktualisiert
                || _angebotBase.Angebotstyp != 0)
            {
                // For example, a row with VerkaufskanalArtikelDataId 42, Angebotstyp 0 and status
                // WirdAktualisiert is still locked because of its status. A row with data id 0 is
                // locked whatever its status.
                args.IsEditable = false;
            }
        }

        // The last sent price can be edited only for offers with a number and a customer group
        // that are neither being created nor updated and have offer type 0.
        if (args.ColumnName.Equals(MarktplatzScxResources.ListViewColumn_DisplayAttribute_ZuletztUebermittelterPreis, StringComparison.InvariantCultureIgnoreCase)
            && (_angebotBase.kOffer < 1 || _angebotBase.KundenGruppeId < 1
                || _angebotBase.Status == (byte)ScxAngebotStatus.WirdAngelegt || _angebotBase.Status == (byte)ScxAngebotStatus.WirdAktualisiert
                || _angebotBase.Angebotstyp != 0))
        {
            // A kOffer below 1 is the same case in which the offer-number column shows its
            // placeholder text.
            args.IsEditable = false;
        }

        // Offers in error on the channel or in the Wawi status are painted light coral in every
        // column, independent of editability.
        if (AngebotStatus == ScxAngebotStatus.Error || _angebotBase.WawiStatus == (int)ScxAngebotWawiStatus.Fehler)
        {
            // The channel status is checked through the typed AngebotStatus property, while the
            // Wawi status is compared as an int. A row matching either check is tinted.
            args.BackgroundColor = System.Drawing.Color.LightCoral;
        }
    }
}
