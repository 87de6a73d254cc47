using System;
using System.Windows.Forms;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayTransactionList;

namespace melveFen.Forms.Marktplatzverwaltung.EbayBestellungsListe.Models;

/// <summary>
/// Base of the rows of the eBay order lists: the columns both lists show (DisplayIndex 1 to 10, as 001's order lists
/// list them: listing, SKU, quantity, price, extra options, buyer, purchase and checkout dates), newest purchase first;
/// each list's row adds its own columns by overriding the others.
/// </summary>
public abstract class EbayTransactionViewmodelBase : OverfillViewModelBase<EbayTransactionBase>, IListViewCustomRendering
{
    protected EbayTransactionViewmodelBase(EbayTransactionBase business) : base(business)
    {
    }

    /// <summary>The wrapped sale.</summary>
    protected EbayTransactionBase EbayTransactionBase => Business;

    /// <summary>The sale's key (ebay_transaction.kTransaction).</summary>
    public int Id => Business.Id;

    /// <summary>The buyer's eBay name (ebay_buyer.UserID), by which the buyer's customer is found.</summary>
    public string UserId => Business.EbayNameKaeufer;

    /// <summary>True where the sale conflicts with its order (ebay_transaction.nKonflikt).</summary>
    public bool Konflikt => Business.Konflikt;

    [ListViewColumn("Angebotstitel", Width = 325, DisplayIndex = 1)]
    public virtual string Title => Business.Title;

    [ListViewColumn("Artikelnummer", Width = 100, DisplayIndex = 2)]
    public virtual string Sku => Business.Sku;

    [ListViewColumn("Verkaufsmenge", Width = 50, DisplayIndex = 3)]
    public virtual int QuantityPurchased => Business.QuantityPurchased;

    [ListViewColumn("Transaktionspreis", Width = 50, DisplayIndex = 4)]
    public virtual decimal AmountPaid => Business.AmountPaid;

    [ListViewColumn("Zusatzoptionen", Width = 100, DisplayIndex = 5)]
    public virtual string Zusatzoptionen => Business.Zusatzoptionen;

    [ListViewColumn("Kundenname", Width = 100, DisplayIndex = 6)]
    public virtual string Kundenname => Business.Kundenname;

    [ListViewColumn("eBay-Name Käufer", Width = 100, DisplayIndex = 7)]
    public virtual string EbayNameKaeufer => Business.EbayNameKaeufer;

    [ListViewColumn("Kaufdatum", Width = 125, DisplayIndex = 8, SortOrder = SortOrder.Descending)]
    public virtual DateTime? Kaufdatum => Business.Kaufdatum;

    [ListViewColumn("Kaufabwicklung erstellt am", Width = 125, DisplayIndex = 9)]
    public virtual DateTime? KaufabwicklungErstelltAm => Business.KaufabwicklungErstelltAm;

    [ListViewColumn("Abgeschlossen am", Width = 125, DisplayIndex = 10)]
    public virtual DateTime? AbgeschlossenAm => Business.AbgeschlossenAm;

    public virtual string BestellNr => Business.BestellNr;

    public virtual DateTime? Versendet => Business.Versendet;

    public virtual DateTime? BezahltAbgeschlossen => Business.BezahltAbgeschlossen;

    public virtual string CommentTextIn => Business.CommentTextIn;

    public virtual string Plattform => Business.Plattform;

    public virtual string EbayUserName => Business.EbayUserName;

    /// <summary>Colours the cell; the base leaves it as it is.</summary>
    public virtual void BeforeRender(ListViewRenderArgs args)
    {
    }
}
