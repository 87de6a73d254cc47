/*
 * Describes one row of the listing templates view. Each property exposes a value of the wrapped
 * EbayAngebotBase as a list column, with a localised Display name and a ListViewColumn header,
 * width and DisplayIndex from 1 to 14; the template name sorts ascending by default. A further
 * column, hidden at first, shows whether the template is running on eBay. BeforeRenderCustom
 * colours single cells, keyed by the header text of the column being drawn.
 */
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using melveFen.Classes;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using DbRepositoryEnums = prireTec.DbaLayer.Marktplatzverwaltung.Repository.Enums;

namespace melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models.Vorlagen;

internal class EbayAngebotsvorlageViewModel : EbayAngebotViewmodelBase
{
    internal EbayAngebotsvorlageViewModel(EbayAngebotBase business) : base(business)
    {
    }

    /// <summary>
    /// The template name leads this view at DisplayIndex 1 and is the default ascending sort
    /// column, so the title moves to index 2 instead of leading as it does in the other listing
    /// views.
    /// </summary>
    [Display
    (
        ResourceType = typeof(MarktplatzEbayResources),
        Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_Vorlagenname)
    )]
    [ListViewColumn("Vorlagenname", Width = 325, DisplayIndex = 1, SortOrder = System.Windows.Forms.SortOrder.Ascending)]
    public override string TemplateName => base.TemplateName;

    [Display
    (
        ResourceType = typeof(MarktplatzEbayResources),
        Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_Angebotstitel)
    )]
    [ListViewColumn("Angebotstitel", Width = 325, DisplayIndex = 2)]
    public override string Title => base.Title;

    /// <summary>
    /// Read directly from the wrapped EbayAngebotBase rather than through the base view model.
    /// </summary>
    [Display
    (
        ResourceType = typeof(MarktplatzEbayResources),
        Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_Grundpreisangabe)
    )]
    [ListViewColumn("Grundpreisangabe", Width = 60, DisplayIndex = 3)]
    public override bool GrundpreisAngabe => EbayAngebotBase.GrundpreisAngabe;

    [Display
    (
        ResourceType = typeof(MarktplatzEbayResources),
        Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_Artikelnummer)
    )]
    [ListViewColumn("Artikelnummer", Width = 100, DisplayIndex = 4)]
    public override string Artikelnummer => base.Artikelnummer;

    [Display
    (
        ResourceType = typeof(MarktplatzEbayResources),
        Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_Menge)
    )]
    [ListViewColumn("Menge", Width = 50, DisplayIndex = 5)]
    public override int Angebotsmenge => base.Angebotsmenge;

    [Display
    (
        ResourceType = typeof(MarktplatzEbayResources),
        Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_Verfuegbar)
    )]
    [ListViewColumn("Verfügbar", Width = 100, DisplayIndex = 6)]
    public override decimal Verfuegbar => base.Verfuegbar;

    [Display
    (
        ResourceType = typeof(MarktplatzEbayResources),
        Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_Preis)
    )]
    [ListViewColumn("Preis", Width = 50, DisplayIndex = 7)]
    public override decimal StartPrice => base.StartPrice;

    [Display
    (
        ResourceType = typeof(MarktplatzEbayResources),
        Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_Zusatzoptionen)
    )]
    [ListViewColumn("Zusatzoptionen", Width = 100, DisplayIndex = 8)]
    public override string Zusatzoptionen => base.Zusatzoptionen;

    [Display
    (
        ResourceType = typeof(MarktplatzEbayResources),
        Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_Waehrung)
    )]
    [ListViewColumn("Währung", Width = 40, DisplayIndex = 9)]
    public override string WaehrungIso => base.WaehrungIso;

    /// <summary>
    /// Uses the alias to the repository enum type, which is the same ListingType that
    /// BeforeRenderCustom compares with Auktion.
    /// </summary>
    [Display
    (
        ResourceType = typeof(MarktplatzEbayResources),
        Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_Angebotstyp)
    )]
    [ListViewColumn("Angebotstyp", Width = 80, DisplayIndex = 10)]
    public override DbRepositoryEnums.ListingType ListingType => base.ListingType;

    [Display
    (
        ResourceType = typeof(MarktplatzEbayResources),
        Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_Dauer)
    )]
    [ListViewColumn("Dauer", Width = 50, DisplayIndex = 11)]
    public override string ListingDuration => base.ListingDuration;

    [Display
    (
        ResourceType = typeof(MarktplatzEbayResources),
        Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_Gesamtmenge_eBay)
    )]
    [ListViewColumn("Gesamtmenge eBay", Width = 125, DisplayIndex = 12)]
    public override int Gesamtmenge => base.Gesamtmenge;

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
    /// Not an override and given no DisplayIndex or Width, so its position and width come from
    /// ListViewColumn's defaults; HideColumnTemporarily keeps it hidden at first.
    /// </summary>
    [Display
    (
        ResourceType = typeof(MarktplatzEbayResources),
        Name = nameof(MarktplatzEbayResources.ListViewColumn_DisplayAttribute_Laeuft_auf_eBay)
    )]
    [ListViewColumn("Läuft auf eBay", Visibility = ListViewColumnVisibility.HideColumnTemporarily)]
    public bool VorlageLaufend => EbayAngebotBase.VorlageLaufend;

    /// <summary>
    /// Cells are matched by header text, so the strings Vorlagenname and Menge must stay identical
    /// to the ListViewColumn headers above. If a header is renamed without also changing it here,
    /// its cell colour is silently lost.
    /// </summary>
    protected override void BeforeRenderCustom(ListViewRenderArgs args)
    {
        if (args.ColumnName == "Vorlagenname")
        {
            // The auction check runs first, so an auction template with VariationenAktiv true
            // still gets lime. A non-auction template with variations gets MyColors.MyCyan, and
            // one without variations keeps the colour passed in.
            if (EbayAngebotBase.ListingType == DbRepositoryEnums.ListingType.Auktion)
            {
                args.BackgroundColor = Color.Lime;
            }
            else if (EbayAngebotBase.VariationenAktiv)
            {
                args.BackgroundColor = MyColors.MyCyan;
            }
        }
        else if (args.ColumnName == "Menge" && EbayAngebotBase.BestandReserviert)
        {
            args.BackgroundColor = Color.Yellow;
        }
    }
}
