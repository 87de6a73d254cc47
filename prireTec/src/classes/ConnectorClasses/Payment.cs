using System;
using Newtonsoft.Json;

namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// A payment that the shop took for one of its orders.
    /// </summary>
    public class Payment : BaseConnectorModel
    {
        [JsonIgnore]
        public EntityType EntityType => EntityType.Zahlung;

        /// <summary>The order paid; its host key is the Wawi's order.</summary>
        public Identity CustomerOrderId { get; set; } = new Identity();

        /// <summary>The shop's payment module, which names the payment method.</summary>
        public string PaymentModuleCode { get; set; }

        /// <summary>The payment provider's transaction id.</summary>
        public string TransactionId { get; set; }

        /// <summary>The amount paid, gross.</summary>
        public decimal TotalSum { get; set; }

        public DateTime? CreationDate { get; set; }

        /// <summary>The shop's note on the payment.</summary>
        public string BillingInfo { get; set; }
    }
}
