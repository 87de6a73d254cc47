/*
 * Turns one running eBay listing into a grid row, with a column for each overridden property. Most
 * getters pass straight through to the base view model. Each column has a ListViewColumn attribute
 * that sets its header key, width and position, and a Display attribute that takes its caption
 * from MarktplatzEbayResources. CurrentPrice is the only getter that changes its value:
 * fixed-price items show an empty bid instead of the base price. BeforeRenderCustom then colours
 * the row from the business object's status.
 */
using System;
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Marktplatzverwaltung.CommonClasses;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository.Enums;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models.Laufend;

/// <summary>
/// Grid row for a running listing; each overridden property becomes one column, placed by
/// DisplayIndex and headed by the Display resource name.
/// </summary>
internal class EbayLaufendesAngebotViewModel : EbayAngebotViewmodelBase
{
    /// <summary>
    /// The business object is handed to the base class, which all column getters read from.
    /// </summary>
    internal EbayLaufendesAngebotViewModel(EbayAngebotBase business) : base(business) { }

    /// <summary>
    /// Title is the only column with a SortOrder, so the list opens sorted by title ascending.
    /// </summary>
    [Display
    (    ResourceType = typeof(MarktplatzEbayResources),
         Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_Angebotstitel)
    )]
    [ListViewColumn("Angebotstitel", Width = 325, DisplayIndex = 1, SortOrder = System.Windows.Forms.SortOrder.Ascending)]
    public override string Title => base.Title;

    /// <summary>
    /// This getter reads EbayAngebotBase.GrundpreisAngabe directly instead of
    /// base.GrundpreisAngabe, exactly as the pending-listing row does.
    /// </summary>
    [Display
    (    ResourceType = typeof(MarktplatzEbayResources),
        Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_Grundpreisangabe)
    )]
    [ListViewColumn("Grundpreisangabe", Width = 60, DisplayIndex = 2)]
    public override bool GrundpreisAngabe => this.EbayAngebotBase.GrundpreisAngabe;

    [Display
    (    ResourceType = typeof(MarktplatzEbayResources),
        Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_Artikelnummer)
    )]
    [ListViewColumn("Artikelnummer", Width = 100, DisplayIndex = 3)]
    public override string Artikelnummer => base.Artikelnummer;

    /// <summary>
    /// The offered quantity is an int, while Verfuegbar in the next column is a decimal.
    /// </summary>
    [Display
    (    ResourceType = typeof(MarktplatzEbayResources),
        Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_Menge)
    )]
    [ListViewColumn("Menge", Width = 50, DisplayIndex = 4)]
    public override int Angebotsmenge => base.Angebotsmenge;

    /// <summary>
    /// Verfügbar is given 100 pixels, twice the width of the quantity column before it.
    /// </summary>
    [Display
    (    ResourceType = typeof(MarktplatzEbayResources),
        Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_Verfuegbar)
    )]
    [ListViewColumn("Verfügbar", Width = 100, DisplayIndex = 5)]
    public override decimal Verfuegbar => base.Verfuegbar;

    /// <summary>
    /// Preis shows the start price; the changing bid amount has its own column at index 12.
    /// </summary>
    [Display
    (    ResourceType = typeof(MarktplatzEbayResources),
        Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_Preis)
    )]
    [ListViewColumn("Preis", Width = 50, DisplayIndex = 6)]
    public override decimal StartPrice => base.StartPrice;

    [Display
    (    ResourceType = typeof(MarktplatzEbayResources),
        Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_Zusatzoptionen)
    )]
    [ListViewColumn("Zusatzoptionen", Width = 100, DisplayIndex = 7)]
    public override string Zusatzoptionen => base.Zusatzoptionen;

    /// <summary>
    /// At 40 pixels this is the narrowest column and only fits a short currency code.
    /// </summary>
    [Display
    (    ResourceType = typeof(MarktplatzEbayResources),
        Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_Waehrung)
    )]
    [ListViewColumn("Währung", Width = 40, DisplayIndex = 8)]
    public override string WaehrungIso => base.WaehrungIso;

    /// <summary>
    /// Starttime is nullable here, unlike the pending row's ScheduleDateTime, so a running row may
    /// have no start time.
    /// </summary>
    [Display
    (    ResourceType = typeof(MarktplatzEbayResources),
        Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_Startzeit)
    )]
    [ListViewColumn("Startzeit", Width = 125, DisplayIndex = 9)]
    public override DateTime? Starttime => base.Starttime;

    /// <summary>
    /// Endtime is also nullable; together with Starttime it takes positions 9 and 10, which hold
    /// type and schedule in the pending row.
    /// </summary>
    [Display
    (    ResourceType = typeof(MarktplatzEbayResources),
        Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_Endzeit)
    )]
    [ListViewColumn("Endzeit", Width = 125, DisplayIndex = 10)]
    public override DateTime? Endtime => base.Endtime;

    /// <summary>
    /// Marktplatz is at index 11 here but at 12 in the pending row, because the two grids have
    /// different column sets.
    /// </summary>
    [Display
    (    ResourceType = typeof(MarktplatzEbayResources),
        Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_Marktplatz)
    )]
    [ListViewColumn("Marktplatz", Width = 70, DisplayIndex = 11)]
    public override string Plattform => base.Plattform;

    /// <summary>
    /// Right-aligned so bid amounts line up in the column.
    /// </summary>
    [Display
    (    ResourceType = typeof(MarktplatzEbayResources),
        Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_Akt_Gebot)
    )]
    [ListViewColumn("Akt. Gebot", Width = 70, DisplayIndex = 12, TextAlign = HorizontalAlignment.Right)]
    public override string CurrentPrice => 
        this.ListingType != ListingType.FixedPriceItem ? base.CurrentPrice : string.Empty;

    /// <summary>
    /// This bidder column and the next two exist only for running listings; the pending row has no
    /// bid or item-number columns.
    /// </summary>
    [Display
    (    ResourceType = typeof(MarktplatzEbayResources),
        Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_Hoechstbietender)
    )]
    [ListViewColumn("Höchstbietender", Width = 100, DisplayIndex = 13)]
    public override string HighBidderUserId => base.HighBidderUserId;

    /// <summary>
    /// BidCount is shown as an int, with no special case for fixed-price items as CurrentPrice has.
    /// </summary>
    [Display
    (    ResourceType = typeof(MarktplatzEbayResources),
        Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_Anz_Gebote)
    )]
    [ListViewColumn("Anz. Gebote", Width = 70, DisplayIndex = 14)]
    public override int BidCount => base.BidCount;

    /// <summary>
    /// ItemId is taken from the base class unchanged and is labelled with the Angebotsnummer
    /// resource.
    /// </summary>
    [Display
    (    ResourceType = typeof(MarktplatzEbayResources),
        Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_Angebotsnummer)
    )]
    [ListViewColumn("Angebotsnummer", Width = 100, DisplayIndex = 15)]
    public override string ItemId => base.ItemId;

    /// <summary>
    /// eBay Konto closes the grid at index 16, so display indexes 1 to 16 are each used exactly
    /// once.
    /// </summary>
    [
        Display(
            ResourceType = typeof(MarktplatzEbayResources),
            Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_eBay_Konto)
        )]
    [ListViewColumn("eBay Konto", Width = 100, DisplayIndex = 16)]
    public override string EbayUserName => base.EbayUserName;

    /// <summary>
    /// Only invalid data gets a highlight here; all other states keep the default row background.
    /// </summary>
    protected override void BeforeRenderCustom(ListViewRenderArgs args)
    {
        // InvalidListing is not checked here, so a running row in that state keeps the default
        // background, unlike in the pending list.
        if (this.EbayAngebotBase.StatusInfo.FineState == EbayAngebotsFineState.InvalidData)
        {
            // The same CommonColors.EbayAngebotsFehler colour as the pending row is used, so data
            // errors look the same in both grids.
            args.BackgroundColor = CommonColors.EbayAngebotsFehler;
        }
    }
}
