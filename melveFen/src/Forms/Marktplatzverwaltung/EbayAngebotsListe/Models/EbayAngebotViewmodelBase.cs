using System;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository.Enums;

namespace melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models;

/// <summary>
/// Base of the rows of the eBay listing lists: every column reads the wrapped listing; each list's row overrides the
/// columns it shows and colours itself in <see cref="BeforeRenderCustom"/>.
/// </summary>
public abstract class EbayAngebotViewmodelBase : OverfillViewModelBase<EbayAngebotBase>, IListViewCustomRendering
{
    protected EbayAngebotViewmodelBase(EbayAngebotBase business) : base(business)
    {
    }

    /// <summary>The wrapped listing.</summary>
    protected EbayAngebotBase EbayAngebotBase => Business;

    /// <summary>The listing's key (ebay_item.kItem).</summary>
    public int Id => Business.Id;

    /// <summary>Where the listing stands and its fault; the lists' actions are enabled by it.</summary>
    public EbayAngebotsStatusInfo StatusInfo => Business.StatusInfo;

    public virtual string Title => Business.Title;

    public virtual string TemplateName => Business.TemplateName;

    public virtual bool GrundpreisAngabe => Business.GrundpreisAngabe;

    public virtual string Artikelnummer => Business.Artikelnummer;

    public virtual int Angebotsmenge => Business.Angebotsmenge;

    public virtual int Gesamtmenge => Business.Gesamtmenge;

    public virtual decimal Verfuegbar => Business.Verfuegbar;

    public virtual decimal StartPrice => Business.StartPrice;

    public virtual string Zusatzoptionen => Business.Zusatzoptionen;

    public virtual string WaehrungIso => Business.WaehrungIso;

    public virtual DateTime? Starttime => Business.Starttime;

    public virtual DateTime? Endtime => Business.Endtime;

    public virtual DateTime? BeendetUtc => Business.BeendetUtc;

    public virtual DateTime ScheduleDateTime => Business.ScheduleDateTime;

    public virtual string ListingDuration => Business.ListingDuration;

    public virtual ListingType ListingType => Business.ListingType;

    public virtual decimal TotalFees => Business.TotalFees;

    public virtual string Plattform => Business.Plattform;

    public virtual string CurrentPrice => Business.CurrentPrice;

    public virtual string HighBidderUserId => Business.HighBidderUserId;

    public virtual int BidCount => Business.BidCount;

    public virtual string ItemId => Business.ItemId;

    public virtual string EbayUserName => Business.EbayUserName;

    public void BeforeRender(ListViewRenderArgs args)
    {
        BeforeRenderCustom(args);
    }

    /// <summary>Colours the row; the base leaves it as it is.</summary>
    protected virtual void BeforeRenderCustom(ListViewRenderArgs args)
    {
    }
}
