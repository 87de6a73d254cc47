using System;

namespace CYLATRO.Wawi.Abgleich.Ebay.Models.Orders
{
    /// <summary>
    /// The payment of an eBay order: its method and instrument ("PayUponInvoice" with its instructions), when it was paid,
    /// the payment's transaction and reference.
    /// </summary>
    public class OrderPaymentModel
    {
        public string PaymentMethod { get; set; } = string.Empty;

        public string PaymentInstrument { get; set; } = string.Empty;

        public string PaymentInstructions { get; set; } = string.Empty;

        public DateTime? PaidTime { get; set; }

        public string PaymentTransactionId { get; set; } = string.Empty;

        public string PaymentReference { get; set; } = string.Empty;
    }
}
