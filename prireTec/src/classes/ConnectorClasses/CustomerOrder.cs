using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// An order of the shop with its customer, addresses, payment data, positions and attributes.
    /// </summary>
    public class CustomerOrder : BaseConnectorModel
    {
        [JsonIgnore]
        public EntityType EntityType => EntityType.CustomerOrder;

        /// <summary>The shop's customer who ordered; its host key is the shop customer of the Wawi (tInetKunde).</summary>
        public Identity CustomerId { get; set; } = new Identity();

        public string OrderNumber { get; set; }

        /// <summary>The shop's internal note on the order.</summary>
        public string Note { get; set; }

        /// <summary>The customer's note on the order.</summary>
        public string CustomerNote { get; set; }

        /// <summary>The shop's order status: "cancelled" and "shipped" are the ones the Wawi reads.</summary>
        public string Status { get; set; }

        /// <summary>The shop's payment status: "completed" when the order is paid.</summary>
        public string PaymentStatus { get; set; }

        /// <summary>The shop's payment module, which names the payment method.</summary>
        public string PaymentModuleCode { get; set; }

        public DateTime? PaymentDate { get; set; }

        /// <summary>The payment instructions of a purchase on invoice (the payment provider's data).</summary>
        public string Pui { get; set; }

        public string CurrencyIso { get; set; }

        public string LanguageISO { get; set; }

        public DateTime? CreationDate { get; set; }

        public DateTime? EstimatedDeliveryDate { get; set; }

        public Identity ShippingMethodId { get; set; } = new Identity();

        public string ShippingMethodName { get; set; }

        public CustomerOrderBillingAddress BillingAddress { get; set; }

        public CustomerOrderShippingAddress ShippingAddress { get; set; }

        public CustomerOrderPaymentInfo PaymentInfo { get; set; }

        public List<CustomerOrderItem> Items { get; set; } = new List<CustomerOrderItem>();

        public List<CustomerOrderAttr> Attributes { get; set; } = new List<CustomerOrderAttr>();
    }
}
