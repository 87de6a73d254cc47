using System;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayKundenanfragenListe;

namespace melveFen.Forms.Marktplatzverwaltung.EbayKundenanfragenListe.Models;

/// <summary>
/// A row of the eBay customer questions list: the columns 001's EbayHelper gives that list, the newest question first.
/// </summary>
public class EbayKundenanfrageViewmodel : OverfillViewModelBase<EbayKundenanfrageBase>
{
    public EbayKundenanfrageViewmodel(EbayKundenanfrageBase business) : base(business)
    {
    }

    /// <summary>The question's key (ebay_data_membermessage_in.kMemberMessageIn).</summary>
    public int Id => Business.Id;

    /// <summary>The eBay number of the listing asked about.</summary>
    public string ItemId => Business.ItemId;

    /// <summary>The sender's eBay name, by which the buyer's customer is found.</summary>
    public string SenderId => Business.Absender;

    [ListViewColumn("Angebotstitel", Width = 325, DisplayIndex = 1)]
    public string Title => Business.Title;

    [ListViewColumn("Artikelnummer", Width = 100, DisplayIndex = 2)]
    public string Artikelnummer => Business.Artikelnummer;

    [ListViewColumn("Absender", Width = 100, DisplayIndex = 3)]
    public string Absender => Business.Absender;

    [ListViewColumn("Betreff", Width = 200, DisplayIndex = 4)]
    public string Betreff => Business.Betreff;

    [ListViewColumn("Anfrage vom", Width = 125, DisplayIndex = 5)]
    public DateTime? AnfrageVom => Business.AnfrageVom;

    [ListViewColumn("eBay-Preis", Width = 50, DisplayIndex = 6)]
    public decimal StartPrice => Business.StartPrice;

    [ListViewColumn("Verfügbar", Width = 100, DisplayIndex = 7)]
    public decimal Verfuegbar => Business.Verfuegbar;

    [ListViewColumn("Marktplatz", Width = 70, DisplayIndex = 8)]
    public string Plattform => Business.Plattform;

    [ListViewColumn("eBay Konto", Width = 100, DisplayIndex = 9)]
    public string EbayUserName => Business.EbayUserName;

    [ListViewColumn("Interne Nummer (Kundenanfrage)", Width = 190, DisplayIndex = 10, SortOrder = System.Windows.Forms.SortOrder.Descending)]
    public int InterneNummer => Business.Id;
}
