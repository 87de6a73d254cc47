using System;
using System.Collections.Generic;
using System.Linq;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBestellungsListe
{
    /// <summary>
    /// A row of the Amazon orders list: an order of pf_amazon_bestellung with its account, the sums of its positions
    /// (pf_amazon_bestellungpos) and its cancellation (pf_amazon_bestellung_storno); its key (<c>Id</c>) is the order's.
    /// </summary>
    public class AmazonBestellungBase : BusinessBase<int>, IOverfillProxy
    {
        /// <summary>None: the list has no custom query, so a row has no further columns.</summary>
        public IEnumerable<string> GetOverfillPropertyNames() => Enumerable.Empty<string>();

        public object GetValue(string name) => null;

        public int AmazonBestellungId { get; set; }

        /// <summary>The Amazon account (pf_user.kUser).</summary>
        public int UserId { get; set; }

        /// <summary>The account's name.</summary>
        public string UserName { get; set; }

        public string OrderId { get; set; }

        public string BuyerName { get; set; }

        public string BuyerEmail { get; set; }

        public string BuyerPhonenumber { get; set; }

        public string BuyerCompanyName { get; set; }

        public string BuyerTaxRegistrationId { get; set; }

        public string BuyerCSTNumber { get; set; }

        public DateTime? EarliestShipAt { get; set; }

        public DateTime? LatestShipAt { get; set; }

        public DateTime? EarliestDeliveryAt { get; set; }

        public DateTime? LatestDeliveryAt { get; set; }

        public string ShipServiceName { get; set; }

        public string ShipServicelevel { get; set; }

        public string PaymentMethod { get; set; }

        public string BillAddress1 { get; set; }

        public string BillAddress2 { get; set; }

        public string BillAddress3 { get; set; }

        public string BillCity { get; set; }

        public string BillState { get; set; }

        public string BillPostalCode { get; set; }

        public string BillCountry { get; set; }

        public string RecipientName { get; set; }

        public string ShipAddress1 { get; set; }

        public string ShipAddress2 { get; set; }

        public string ShipAddress3 { get; set; }

        public string ShipCity { get; set; }

        public string ShipState { get; set; }

        public string ShipPostalcode { get; set; }

        public string ShipCountry { get; set; }

        public string ShipPhonenumber { get; set; }

        public string Currency { get; set; }

        public decimal ItemPromotionalDiscount { get; set; }

        public string ItemPromotionId { get; set; }

        public string ShipPromotionId { get; set; }

        public decimal Versandkosten { get; set; }

        public DateTime? PaymentsDate { get; set; }

        public DateTime? Purchasedate { get; set; }

        /// <summary>When the order was imported.</summary>
        public DateTime? Erstellt { get; set; }

        public int? AnzahlPos { get; set; }

        /// <summary>The sum of the positions' prices.</summary>
        public decimal? SumGesamtOfItemPrice { get; set; }

        /// <summary>The sum of the positions' quantities.</summary>
        public int? AnzahlArtikel { get; set; }

        /// <summary>The order's state in the Wawi (nStatus, <c>cylatroPf_amazon_bestellungBase.Order_Status</c>).</summary>
        public int Status { get; set; }

        /// <summary>The shipping state at Amazon (<c>cylatroPf_amazon_bestellungBase.Fulfillment_Status</c>; 0 not shipped).</summary>
        public int VersandStatus { get; set; }

        /// <summary>The colour group of the row: 80 pending, 100 FBA, 90 cancelled, 50 shipping error, 0 open, 30/40 (partly) shipped, else -1.</summary>
        public int OrderStatus { get; set; }

        public string SalesChannel { get; set; }

        public int? ErrorCode { get; set; }

        public string ErrorMessage { get; set; }

        public int? Fba { get; set; }

        public string VersandlandIso { get; set; }

        /// <summary>1 where a position has gift wrapping or a gift message.</summary>
        public short? IstGeschenk { get; set; }

        /// <summary>Whether a position is customized.</summary>
        public bool IstCustom { get; set; }

        /// <summary>The cancellation's reason (-1: not cancelled).</summary>
        public int Stornogrund { get; set; } = -1;

        public string Stornobenutzer { get; set; }

        public DateTime? Stornozeitpunkt { get; set; }

        public bool B2B { get; set; }
    }
}
