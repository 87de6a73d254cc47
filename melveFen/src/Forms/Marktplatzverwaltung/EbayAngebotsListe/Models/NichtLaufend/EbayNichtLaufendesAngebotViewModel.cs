/*
 * Describes one row of the non-running listings view. Each property passes a value of the wrapped
 * EbayAngebotBase through the base view model and carries two attributes: Display for a localised
 * column name from MarktplatzEbayResources, and ListViewColumn for the header text, width and
 * position. Columns run in DisplayIndex order 1 to 15, the title column sorts ascending by
 * default, and the end-date column starts hidden. BeforeRenderCustom then highlights listings that
 * CopyEbayItemHelper reports as relistable.
 */
using System;
using System.Drawing;
using melveFen.Classes.Ebay.Helper;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository.Enums;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using System.ComponentModel.DataAnnotations;

namespace melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models.NichtLaufend;
internal class EbayNichtLaufendesAngebotViewModel : EbayAngebotViewmodelBase
{
    internal EbayNichtLaufendesAngebotViewModel(EbayAngebotBase business) : base(business)
    {
    }

    /// <summary>
    /// The resource key is given with nameof, so renaming the resource entry without updating this
    /// attribute fails at compile time instead of showing a wrong label.
    /// </summary>
    [Display
    (
        ResourceType = typeof(MarktplatzEbayResources),
        Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_Angebotstitel)
    )]
    [ListViewColumn("Angebotstitel", Width = 325, DisplayIndex = 1, SortOrder = System.Windows.Forms.SortOrder.Ascending)]
    public override string Title => base.Title;

    /// <summary>
    /// Read straight from the wrapped EbayAngebotBase instead of the base view model's property,
    /// unlike the neighbouring columns.
    /// </summary>
    [Display
    (
        ResourceType = typeof(MarktplatzEbayResources),
        Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_Grundpreisangabe)
    )]
    [ListViewColumn("Grundpreisangabe", Width = 60, DisplayIndex = 2)]
    public override bool GrundpreisAngabe => EbayAngebotBase.GrundpreisAngabe;

    [Display
    (
        ResourceType = typeof(MarktplatzEbayResources),
        Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_Artikelnummer)
    )]
    [ListViewColumn("Artikelnummer", Width = 100, DisplayIndex = 3)]
    public override string Artikelnummer => base.Artikelnummer;

    [Display
    (
        ResourceType = typeof(MarktplatzEbayResources),
        Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_Menge)
    )]
    [ListViewColumn("Menge", Width = 50, DisplayIndex = 4)]
    public override int Angebotsmenge => base.Angebotsmenge;

    [Display
    (
        ResourceType = typeof(MarktplatzEbayResources),
        Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_Verfuegbar)
    )]
    [ListViewColumn("Verfügbar", Width = 100, DisplayIndex = 5)]
    public override decimal Verfuegbar => base.Verfuegbar;

    /// <summary>
    /// The start price is shown here under the header Preis, in a 50-wide column.
    /// </summary>
    [Display
    (
        ResourceType = typeof(MarktplatzEbayResources),
        Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_Preis)
    )]
    [ListViewColumn("Preis", Width = 50, DisplayIndex = 6)]
    public override decimal StartPrice => base.StartPrice;

    [Display
    (
        ResourceType = typeof(MarktplatzEbayResources),
        Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_Zusatzoptionen)
    )]
    [ListViewColumn("Zusatzoptionen", Width = 100, DisplayIndex = 7)]
    public override string Zusatzoptionen => base.Zusatzoptionen;

    [Display
    (
        ResourceType = typeof(MarktplatzEbayResources),
        Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_Waehrung)
    )]
    [ListViewColumn("Währung", Width = 40, DisplayIndex = 8)]
    public override string WaehrungIso => base.WaehrungIso;

    [Display
    (
        ResourceType = typeof(MarktplatzEbayResources),
        Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_Angebotstyp)
    )]
    [ListViewColumn("Angebotstyp", Width = 80, DisplayIndex = 9)]
    public override ListingType ListingType => base.ListingType;

    [Display
    (
        ResourceType = typeof(MarktplatzEbayResources),
        Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_Dauer)
    )]
    [ListViewColumn("Dauer", Width = 50, DisplayIndex = 10)]
    public override string ListingDuration => base.ListingDuration;

    [Display
    (
        ResourceType = typeof(MarktplatzEbayResources),
        Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_Gesamtmenge_eBay)
    )]
    [ListViewColumn("Gesamtmenge eBay", Width = 125, DisplayIndex = 11)]
    public override int Gesamtmenge => base.Gesamtmenge;

    [Display
    (
        ResourceType = typeof(MarktplatzEbayResources),
        Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_Gebuehren)
    )]
    [ListViewColumn("Gebühren", Width = 40, DisplayIndex = 12)]
    public override decimal TotalFees => base.TotalFees;

    [Display
    (
        ResourceType = typeof(MarktplatzEbayResources),
        Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_Marktplatz)
    )]
    [ListViewColumn("Marktplatz", Width = 70, DisplayIndex = 13)]
    public override string Plattform => base.Plattform;

    [Display
    (
        ResourceType = typeof(MarktplatzEbayResources),
        Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_eBay_Konto)
    )]
    [ListViewColumn("eBay Konto", Width = 100, DisplayIndex = 14)]
    public override string EbayUserName => base.EbayUserName;

    /// <summary>
    /// HideColumnTemporarily starts this column hidden; the value is nullable, so a listing may
    /// have no end time at all.
    /// </summary>
    [Display
    (
        ResourceType = typeof(MarktplatzEbayResources),
        Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_BeendetAm)
    )]
    [ListViewColumn("Beendet", Width = 100, DisplayIndex = 15, Visibility = ListViewColumnVisibility.HideColumnTemporarily)]
    public override DateTime? BeendetUtc => base.BeendetUtc;


    /// <summary>
    /// ColumnName is not checked, so every cell of a listing for which
    /// CopyEbayItemHelper.IstWiedereinstellbar returns true turns lime; otherwise the colour in
    /// args is left untouched.
    /// </summary>
    protected override void BeforeRenderCustom(ListViewRenderArgs args)
    {
        if (CopyEbayItemHelper.IstWiedereinstellbar(EbayAngebotBase))
        {
            args.BackgroundColor = Color.Lime;
        }
    }
}
