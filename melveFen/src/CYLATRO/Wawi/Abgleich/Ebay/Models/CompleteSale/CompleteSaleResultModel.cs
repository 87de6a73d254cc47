using System;

namespace CYLATRO.Wawi.Abgleich.Ebay.Models.CompleteSale
{
    /// <summary>
    /// eBay's result to a reported status of a sale: the sale (order, listing, transaction), what was reported (Scope:
    /// "payment", "shipping" or "payment_n_shipping"), whether eBay took it, its error and when.
    /// </summary>
    public class CompleteSaleResultModel
    {
        public string OrderId { get; set; }

        public string ItemId { get; set; }

        public string TransactionId { get; set; }

        public string Scope { get; set; }

        public bool IsSuccessful { get; set; }

        public string EbayErrorMessage { get; set; }

        public DateTime UpdatedAt { get; set; }
    }
}
