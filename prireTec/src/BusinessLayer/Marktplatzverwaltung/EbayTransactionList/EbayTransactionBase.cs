using System;
using System.Collections.Generic;
using System.Linq;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayGeneral;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository.Enums;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.EbayTransactionList
{
    /// <summary>
    /// A row of the eBay order lists: a sale (ebay_transaction, key kTransaction) with its listing, buyer, checkout, the
    /// Wawi's order and the buyer's rating.
    /// </summary>
    public class EbayTransactionBase : BusinessBase<int>, IOverfillProxy, IEbayCanRelist, ICanCreateEbayAuftrag
    {
        /// <summary>None: the lists have no custom query, so a row has no further columns.</summary>
        public IEnumerable<string> GetOverfillPropertyNames() => Enumerable.Empty<string>();

        public object GetValue(string name) => null;

        public int kBuyer { get; set; }

        /// <summary>The sold listing (ebay_item.kItem), 0 where the Wawi holds none (a listing not made by it).</summary>
        public int kEbayItem { get; set; }

        /// <summary>The listing's article (ebay_item.kArtikel).</summary>
        public int kArtikel { get; set; }

        /// <summary>The template of the sale's listing (ebay_item.kTemplate).</summary>
        public int kEbayTemplate { get; set; }

        public int kBestellung { get; set; }

        public string ItemId { get; set; }

        public string TransactionId { get; set; }

        public string Title { get; set; }

        public string Sku { get; set; }

        public int QuantityPurchased { get; set; }

        public decimal AmountPaid { get; set; }

        public string Zusatzoptionen { get; set; }

        public string Kundenname { get; set; }

        public string EbayNameKaeufer { get; set; }

        public DateTime? Kaufdatum { get; set; }

        public DateTime? KaufabwicklungErstelltAm { get; set; }

        public DateTime? AbgeschlossenAm { get; set; }

        public string BestellNr { get; set; }

        public DateTime? Versendet { get; set; }

        public DateTime? BezahltAbgeschlossen { get; set; }

        public string CommentTextIn { get; set; }

        public string CommentTypeIn { get; set; }

        public bool Konflikt { get; set; }

        public VersandZahlung VersandZahlungStatus { get; set; }

        public string Plattform { get; set; }

        public string EbayUserName { get; set; }

        /// <summary>The sale (<see cref="BusinessBase{T}.Id"/>).</summary>
        public int kTransaction => Id;

        public int SiteId { get; set; }

        DateTime? ICanCreateEbayAuftrag.CreateDate => Kaufdatum;

        public bool CheckOut { get; set; }

        public int kEigenschaftKombi { get; set; }

        public string VariationTitle { get; set; }

        public decimal TransactionPrice { get; set; }

        public string SSS_ShippingService { get; set; }

        public decimal SSS_ShippingServiceCost { get; set; }

        public decimal SSS_ShippingServiceAdditionalCost { get; set; }
    }
}
