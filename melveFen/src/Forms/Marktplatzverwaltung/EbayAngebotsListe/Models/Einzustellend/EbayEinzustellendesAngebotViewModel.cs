/*
 * Presents one eBay offer that is still to be listed as a row in a list view: each overridden
 * property passes a value through from the base class or the wrapped offer and carries the
 * attributes that set its column header, width and position. Columns run from DisplayIndex 1 for
 * the title to 13 for the eBay account, and only the title column declares a sort order.
 * BeforeRenderCustom tints the row according to the offer's fine state.
 */
using System;
using System.ComponentModel.DataAnnotations;
using melveFen.Classes;
using melveFen.Forms.Marktplatzverwaltung.CommonClasses;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository.Enums;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models.Einzustellend;

internal class EbayEinzustellendesAngebotViewModel : EbayAngebotViewmodelBase
{
    /// <summary>
    /// Hands the business offer to the base class, from which EbayAngebotBase and the base property
    /// values below are read.
    /// </summary>
    internal EbayEinzustellendesAngebotViewModel(EbayAngebotBase business) : base(business) { }

    /// <summary>
    /// Display takes the header text from the resource class, while ListViewColumn sets the layout;
    /// the title is the only column given a SortOrder, here Ascending.
    /// </summary>
    [Display
    (    ResourceType = typeof(MarktplatzEbayResources),
         Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_Angebotstitel)
    )]
    [ListViewColumn("Angebotstitel", Width = 325, DisplayIndex = 1, SortOrder = System.Windows.Forms.SortOrder.Ascending)]
    public override string Title => base.Title;

    /// <summary>
    /// Unlike its neighbours, this property reads the flag straight from the wrapped offer instead
    /// of from a base property.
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

    [Display
    (    ResourceType = typeof(MarktplatzEbayResources),
        Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_Menge)
    )]
    [ListViewColumn("Menge", Width = 50, DisplayIndex = 4)]
    public override int Angebotsmenge => base.Angebotsmenge;

    /// <summary>
    /// The quantity above is an int while this is a decimal, so the available amount can hold
    /// fractional values.
    /// </summary>
    [Display
    (    ResourceType = typeof(MarktplatzEbayResources),
        Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_Verfuegbar)
    )]
    [ListViewColumn("Verfügbar", Width = 100, DisplayIndex = 5)]
    public override decimal Verfuegbar => base.Verfuegbar;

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

    [Display
    (    ResourceType = typeof(MarktplatzEbayResources),
        Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_Waehrung)
    )]
    [ListViewColumn("Währung", Width = 40, DisplayIndex = 8)]
    public override string WaehrungIso => base.WaehrungIso;

    [Display
    (    ResourceType = typeof(MarktplatzEbayResources),
        Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_Angebotstyp)
    )]
    [ListViewColumn("Angebotstyp", Width = 80, DisplayIndex = 9)]
    public override ListingType ListingType => base.ListingType;

    [Display
    (    ResourceType = typeof(MarktplatzEbayResources),
        Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_Geplante_Startzeit)
    )]
    [ListViewColumn("Geplante Startzeit", Width = 125, DisplayIndex = 10)]
    public override DateTime ScheduleDateTime => base.ScheduleDateTime;

    [Display
    (    ResourceType = typeof(MarktplatzEbayResources),
        Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_Dauer)
    )]
    [ListViewColumn("Dauer", Width = 50, DisplayIndex = 11)]
    public override string ListingDuration => base.ListingDuration;

    [Display
    (    ResourceType = typeof(MarktplatzEbayResources),
        Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_Marktplatz)
    )]
    [ListViewColumn("Marktplatz", Width = 70, DisplayIndex = 12)]
    public override string Plattform => base.Plattform;

    [
        Display(
            ResourceType = typeof(MarktplatzEbayResources),
            Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_eBay_Konto)
        )]
    [ListViewColumn("eBay Konto", Width = 100, DisplayIndex = 13)]
    public override string EbayUserName => base.EbayUserName;


    /// <summary>
    /// Chooses the row background from the fine state: InvalidData gets the shared error colour and
    /// returns at once, so that check wins over the later one; InvalidListing gets cyan; every
    /// other state leaves args.BackgroundColor as it was.
    /// </summary>
    protected override void BeforeRenderCustom(ListViewRenderArgs args)
    {
        // For example, an offer whose fine state is InvalidData never reaches the second check and
        // keeps the error colour.
        if (this.EbayAngebotBase.StatusInfo.FineState == EbayAngebotsFineState.InvalidData)
        {
            args.BackgroundColor = CommonColors.EbayAngebotsFehler;
            return;
        }

        if (this.EbayAngebotBase.StatusInfo.FineState == EbayAngebotsFineState.InvalidListing)
        {
            args.BackgroundColor = MyColors.MyCyan;
        }
    }
}
