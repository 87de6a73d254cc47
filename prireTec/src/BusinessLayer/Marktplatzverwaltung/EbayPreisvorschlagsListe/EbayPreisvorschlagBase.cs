using System;
using System.Collections.Generic;
using System.Linq;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.EbayPreisvorschlagsListe
{
    /// <summary>
    /// A row of the eBay price proposals list: a buyer's best offer (ebay_bestoffer, key kBestOffer) with its listing.
    /// </summary>
    public class EbayPreisvorschlagBase : BusinessBase<int>, IOverfillProxy
    {
        /// <summary>None: the list has no custom query, so a row has no further columns.</summary>
        public IEnumerable<string> GetOverfillPropertyNames() => Enumerable.Empty<string>();

        public object GetValue(string name) => null;

        public int kArtikel { get; set; }

        public string ItemId { get; set; }

        public string Title { get; set; }

        public decimal StartPrice { get; set; }

        public decimal Price { get; set; }

        public decimal CounterPrice { get; set; }

        public string Currency { get; set; }

        public int Quantity { get; set; }

        public int CounterQuantity { get; set; }

        public DateTime? ExpirationTime { get; set; }

        public string UserId { get; set; }

        public int FeedbackScore { get; set; }

        public string Email { get; set; }

        public string Plattform { get; set; }

        public string Message { get; set; }

        public string BestOfferId { get; set; }
    }
}
