using System;
using System.Collections.Generic;
using System.Linq;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.AmazonAbgleichBestellungsListe
{
    /// <summary>
    /// A row of the Amazon orders to update: an order of pf_amazon_bestellung whose shipping confirmation or cancellation
    /// the next sync sends to Amazon, with its account; its key (<c>Id</c>) is the order's.
    /// </summary>
    public class AmazonAbgleichBestellungBase : BusinessBase<int>, IOverfillProxy
    {
        /// <summary>None: the list has no custom query, so a row has no further columns.</summary>
        public IEnumerable<string> GetOverfillPropertyNames() => Enumerable.Empty<string>();

        public object GetValue(string name) => null;

        public int AmazonBestellungId { get; set; }

        public string OrderId { get; set; }

        public string BuyerName { get; set; }

        public string BuyerEmail { get; set; }

        public string BuyerPhonenumber { get; set; }

        public string Billaddress1 { get; set; }

        public string Billaddress2 { get; set; }

        public string Billaddress3 { get; set; }

        public string BillCity { get; set; }

        public string BillState { get; set; }

        public string BillPostalcode { get; set; }

        public string BillCountry { get; set; }

        public string RecipientName { get; set; }

        public string ShipAddress1 { get; set; }

        public string Shipaddress2 { get; set; }

        public string Shipaddress3 { get; set; }

        public string ShipCity { get; set; }

        public string ShipState { get; set; }

        public string ShipPostalcode { get; set; }

        public string ShipCountry { get; set; }

        public string ShipPhonenumber { get; set; }

        public string Currency { get; set; }

        public string Shipserviceleve { get; set; }

        public decimal ItemPromotionDiscount { get; set; }

        public string ItemPromotionId { get; set; }

        public string ShippromotionId { get; set; }

        public DateTime? PaymentsDate { get; set; }

        public DateTime? PurchaseDate { get; set; }

        public DateTime? Erstellt { get; set; }

        /// <summary>The Amazon account's name (pf_user.cName).</summary>
        public string Name { get; set; }
    }
}
