using System;
using System.Collections.Generic;
using System.Linq;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.EbayKundenanfragenListe
{
    /// <summary>
    /// A row of the eBay customer questions list: a buyer's question received from eBay (ebay_data_membermessage_in, key
    /// kMemberMessageIn) with its listing, the listing's article and stock, and the eBay account.
    /// </summary>
    public class EbayKundenanfrageBase : BusinessBase<int>, IOverfillProxy
    {
        /// <summary>None: the list has no custom query, so a row has no further columns.</summary>
        public IEnumerable<string> GetOverfillPropertyNames() => Enumerable.Empty<string>();

        public object GetValue(string name) => null;

        public string ItemId { get; set; }

        public string Title { get; set; }

        public string Artikelnummer { get; set; }

        public string Absender { get; set; }

        public string Betreff { get; set; }

        public DateTime? AnfrageVom { get; set; }

        public decimal StartPrice { get; set; }

        public decimal Verfuegbar { get; set; }

        public string Plattform { get; set; }

        public string EbayUserName { get; set; }
    }
}
