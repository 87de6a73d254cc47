using System;
using System.ComponentModel.DataAnnotations;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayTransactionList;

namespace melveFen.Forms.Marktplatzverwaltung.EbayBestellungsListe.Models.Offen;

/// <summary>
/// A row of the open eBay orders (the sales not yet turned into an order): the columns both order lists show, then
/// those of 001's order headers that an open sale has (shipped, paid, the buyer's rating, marketplace and account);
/// the order number stays with the closed list.
/// </summary>
public class EbayOffeneBestellungViewmodel : EbayTransactionViewmodelBase
{
    internal EbayOffeneBestellungViewmodel(EbayTransactionBase business) : base(business)
    {
    }

    [Display(ResourceType = typeof(MarktplatzEbayResources), Name = "ListViewColumn_DisplayAttribute_Versendet")]
    [ListViewColumn("Versendet", Width = 125, DisplayIndex = 11)]
    public override DateTime? Versendet => base.Versendet;

    [Display(ResourceType = typeof(MarktplatzEbayResources), Name = "ListViewColumn_DisplayAttribute_Bezahlt")]
    [ListViewColumn("Bezahlt", Width = 125, DisplayIndex = 12)]
    public override DateTime? BezahltAbgeschlossen => base.BezahltAbgeschlossen;

    [Display(ResourceType = typeof(MarktplatzEbayResources), Name = "ListViewColumn_DisplayAttribute_Kundenbewertung")]
    [ListViewColumn("Kundenbewertung", Width = 60, DisplayIndex = 13)]
    public override string CommentTextIn => base.CommentTextIn;

    [Display(ResourceType = typeof(MarktplatzEbayResources), Name = "ListViewColumn_DisplayAttribute_Marktplatz")]
    [ListViewColumn("Marktplatz", Width = 70, DisplayIndex = 14)]
    public override string Plattform => base.Plattform;

    [Display(ResourceType = typeof(MarktplatzEbayResources), Name = "ListViewColumn_DisplayAttribute_eBay_Konto")]
    [ListViewColumn("eBay Konto", Width = 100, DisplayIndex = 15)]
    public override string EbayUserName => base.EbayUserName;
}
