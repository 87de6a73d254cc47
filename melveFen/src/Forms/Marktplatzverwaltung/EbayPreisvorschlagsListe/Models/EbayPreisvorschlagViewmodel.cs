/*
 * Wraps an EbayPreisvorschlagBase as one row of the price proposals list, and every property reads
 * straight from Business. ListViewColumn attributes give the header, width and DisplayIndex 1 to
 * 14 of the columns that the list generates automatically. Id carries no such attribute.
 */
using System;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayPreisvorschlagsListe;

namespace melveFen.Forms.Marktplatzverwaltung.EbayPreisvorschlagsListe.Models;

/// <summary>
/// A row of the eBay price proposals list: the columns 001's EbayHelper gives that list, the newest proposal first.
/// </summary>
public class EbayPreisvorschlagViewmodel : OverfillViewModelBase<EbayPreisvorschlagBase>
{
    public EbayPreisvorschlagViewmodel(EbayPreisvorschlagBase business) : base(business)
    {
    }

    /// <summary>The proposal's key (ebay_bestoffer.kBestOffer).</summary>
    public int Id => Business.Id;

    /// <summary>
    /// The seller's price (StartPrice), the buyer's proposal (Price) and the counter price
    /// (CounterPrice) appear side by side in DisplayIndex 2 to 4.
    /// </summary>
    [ListViewColumn("Angebotstitel", Width = 325, DisplayIndex = 1)]
    public string Title => Business.Title;

    [ListViewColumn("eBay-Preis", Width = 50, DisplayIndex = 2)]
    public decimal StartPrice => Business.StartPrice;

    [ListViewColumn("Preisvorschlag", Width = 70, DisplayIndex = 3)]
    public decimal Price => Business.Price;

    [ListViewColumn("Gegenpreis", Width = 70, DisplayIndex = 4)]
    public decimal CounterPrice => Business.CounterPrice;

    [ListViewColumn("Währung", Width = 40, DisplayIndex = 5)]
    public string Currency => Business.Currency;

    /// <summary>
    /// Quantity and CounterQuantity are shown next to each other, like the prices.
    /// </summary>
    [ListViewColumn("Anzahl", Width = 50, DisplayIndex = 6)]
    public int Quantity => Business.Quantity;

    [ListViewColumn("Gegenanzahl", Width = 70, DisplayIndex = 7)]
    public int CounterQuantity => Business.CounterQuantity;

    /// <summary>
    /// Nullable, so a proposal without an expiration time has no value in this column.
    /// </summary>
    [ListViewColumn("Ablaufszeit", Width = 125, DisplayIndex = 8)]
    public DateTime? ExpirationTime => Business.ExpirationTime;

    [ListViewColumn("eBay-Name Käufer", Width = 100, DisplayIndex = 9)]
    public string UserId => Business.UserId;

    [ListViewColumn("Bewertungen", Width = 70, DisplayIndex = 10)]
    public int FeedbackScore => Business.FeedbackScore;

    [ListViewColumn("E-Mail", Width = 100, DisplayIndex = 11)]
    public string Email => Business.Email;

    [ListViewColumn("Marktplatz", Width = 70, DisplayIndex = 12)]
    public string Plattform => Business.Plattform;

    [ListViewColumn("Nachricht", Width = 200, DisplayIndex = 13)]
    public string Message => Business.Message;

    /// <summary>
    /// This is the only column with a default sort order; its values are strings, not numbers.
    /// </summary>
    [ListViewColumn("Preisvorschlagsnummer", Width = 135, DisplayIndex = 14, SortOrder = System.Windows.Forms.SortOrder.Descending)]
    public string BestOfferId => Business.BestOfferId;
}
