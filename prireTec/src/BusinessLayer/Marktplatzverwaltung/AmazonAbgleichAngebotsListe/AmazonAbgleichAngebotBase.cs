using System.Collections.Generic;
using System.Linq;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.AmazonAbgleichAngebotsListe
{
    /// <summary>
    /// A row of the offers to reconcile: an Amazon offer (pf_amazon_angebot) whose extension (pf_amazon_angebot_ext) holds
    /// a change the next reconcile sends (deletion, new price, new shipping costs, new stock), with the article of its SKU;
    /// its key (<c>Id</c>) is the offer's account and SKU.
    /// </summary>
    public class AmazonAbgleichAngebotBase : BusinessBase<string>, IOverfillProxy
    {
        /// <summary>None: the list has no custom query, so a row has no further columns.</summary>
        public IEnumerable<string> GetOverfillPropertyNames() => Enumerable.Empty<string>();

        public object GetValue(string name) => null;

        /// <summary>The offer's SKU on Amazon.</summary>
        public string AmazonAngebotId { get; set; }

        /// <summary>The Amazon account (pf_user.kUser).</summary>
        public int UserId { get; set; }

        public string Itemname { get; set; }

        public string SellerSku { get; set; }

        /// <summary>The article whose number is the SKU.</summary>
        public string ArtNr { get; set; }

        public string Name { get; set; }

        /// <summary>The offer's marketplace (tPlattform.nPlattform).</summary>
        public int? Plattform { get; set; }

        public string Asin1 { get; set; }

        /// <summary>The current price on Amazon.</summary>
        public decimal Price { get; set; }

        /// <summary>The new price to send; null: none.</summary>
        public decimal? Preis { get; set; }

        /// <summary>The currency of the offer's marketplace.</summary>
        public string Waehrung { get; set; }

        /// <summary>The stock Amazon has.</summary>
        public int? Quantity { get; set; }

        /// <summary>The new stock to send; null or 0: none.</summary>
        public int? MaxBestand { get; set; }

        /// <summary>No file names where a comment of the change is kept: none is read.</summary>
        public string Kommentar { get; set; }

        /// <summary>The new shipping costs to send; null: none.</summary>
        public decimal? Versandkosten { get; set; }
    }
}
