using System.Collections.Generic;

namespace CYLATRO.Wawi.Abgleich.Ebay.Models.CompleteSale
{
    /// <summary>
    /// One sale (listing and transaction) whose status goes to eBay: paid, shipped with its packages; a status left null is
    /// not reported.
    /// </summary>
    public class CompleteSaleOrderModel
    {
        public string ItemId { get; set; }

        public string TransactionId { get; set; }

        public bool? IsPaid { get; set; }

        public bool? IsShipped { get; set; }

        public List<CompleteSaleShippingModel> Shipping { get; set; } = new List<CompleteSaleShippingModel>();
    }
}
