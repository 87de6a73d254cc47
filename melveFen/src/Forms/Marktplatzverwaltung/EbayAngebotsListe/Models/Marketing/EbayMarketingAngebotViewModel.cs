/*
 * Describes one row of the marketing listing view: it wraps an EbayAngebotBase and exposes its
 * values as attributed list columns in DisplayIndex order 1 to 9, with the title column sorted
 * ascending by default. BeforeRenderCustom colours rows whose status is in error.
 */
using System;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository.Enums;

namespace melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models.Marketing;
using melveFen.Forms.Marktplatzverwaltung.CommonClasses;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

internal class EbayMarketingAngebotViewModel : EbayAngebotViewmodelBase
{
    public EbayMarketingAngebotViewModel(EbayAngebotBase business) : base(business)
    {
    }

    [ListViewColumn("Angebotstitel", Width = 325, DisplayIndex = 1, SortOrder = System.Windows.Forms.SortOrder.Ascending)]
    public override string Title => base.Title;

    [ListViewColumn("Artikelnummer", Width = 100, DisplayIndex = 2)]
    public override string Artikelnummer => base.Artikelnummer;
    [ListViewColumn("Angebotsnummer", Width = 100, DisplayIndex = 3)]
    public override string ItemId => base.ItemId;
    [ListViewColumn("eBay-Preis", DisplayIndex = 4)]
    public decimal StartPrice => base.StartPrice;
    [ListViewColumn("Angebotstyp", Width = 80, DisplayIndex = 5)]
    public override ListingType ListingType => EbayAngebotBase.ListingType;
    [ListViewColumn("Menge", Width = 50, DisplayIndex = 6)]
    public override int Angebotsmenge => EbayAngebotBase.Angebotsmenge;
    [ListViewColumn("Endzeit", Width = 125, DisplayIndex = 7)]
    public override DateTime? Endtime => EbayAngebotBase.Endtime;
    [ListViewColumn("Verfügbar", Width = 100, DisplayIndex = 8)]
    public override decimal Verfuegbar => EbayAngebotBase.Verfuegbar;
    [ListViewColumn("Gesamtmenge eBay", Width = 125, DisplayIndex = 9)]
    public override int Gesamtmenge => EbayAngebotBase.Gesamtmenge;

    protected override void BeforeRenderCustom(ListViewRenderArgs args)
    {
        // Only the fine-grained StatusFehler state changes the colour; every other state leaves
        // args.BackgroundColor as it was passed in.
        if (EbayAngebotBase.StatusInfo.FineState == EbayAngebotsFineState.StatusFehler)
        {
            args.BackgroundColor = CommonColors.EbayAngebotsFehler;
        }
    }
}
