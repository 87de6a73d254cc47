using System.Collections.Generic;
using System.Linq;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.AmazonAufzuschaltendeAngebotsListe
{
    /// <summary>
    /// A row of the Amazon offers to enable: a new offer of pf_amazon_angebot_neu waiting to be sent to Amazon, with its
    /// account, the article of its SKU and what of it is available; its key (<c>Id</c>) is the offer's account,
    /// marketplace and SKU.
    /// </summary>
    public class AmazonAufzuschaltendeAngeboteBase : BusinessBase<string>, IOverfillProxy
    {
        /// <summary>None: the list has no custom query, so a row has no further columns.</summary>
        public IEnumerable<string> GetOverfillPropertyNames() => Enumerable.Empty<string>();

        public object GetValue(string name) => null;

        public string AmazonAngebotNeuId { get; set; }

        public string SellerSku { get; set; }

        /// <summary>The article whose number is the SKU.</summary>
        public string ArtikelnummerWawi { get; set; }

        public string Name { get; set; }

        public int? Quantity { get; set; }

        public decimal Price { get; set; }

        /// <summary>Amazon's condition code (nCondition).</summary>
        public byte? Condition { get; set; }

        /// <summary>The product id (cProductId) when it is of this kind (nProductIdType 1 ASIN, 2 ISBN, 3 UPC, 4 EAN).</summary>
        public string Asin { get; set; }

        public string Ean { get; set; }

        public string Isbn { get; set; }

        public string Upc { get; set; }

        /// <summary>The Amazon account (pf_user.kUser) and its name.</summary>
        public int UserId { get; set; }

        public string PfUsername { get; set; }

        /// <summary>The marketplace's currency (tPlattform.cWaehrung).</summary>
        public string Waehrung { get; set; }

        /// <summary>What of the article is available in the Wawi.</summary>
        public decimal? Verfuegbar { get; set; }

        /// <summary>0 being sent, 1 being created anew, 5 in progress, 10 failed.</summary>
        public int? Status { get; set; }

        public string LetzerFehler { get; set; }

        /// <summary>The offer's marketplace (tPlattform.nPlattform).</summary>
        public int Plattform { get; set; }

        public string Conditionnote { get; set; }

        public int? ProductIdType { get; set; }

        /// <summary>0 the merchant ships (MFN), 1 Amazon ships (AFN).</summary>
        public int? FulfillmentChannel { get; set; }

        public string AmazonVersandgruppe { get; set; }
    }
}
