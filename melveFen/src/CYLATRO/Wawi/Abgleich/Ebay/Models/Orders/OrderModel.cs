using System;
using System.Collections.Generic;

namespace CYLATRO.Wawi.Abgleich.Ebay.Models.Orders
{
    /// <summary>
    /// An eBay order as the eBay service hands it to the order import: its state, buyer and addresses, positions, shipping,
    /// payment, the buyer's message, and when it was created and last changed (also as Unix seconds).
    /// </summary>
    public class OrderModel
    {
        public string EbayOrderId { get; set; } = string.Empty;

        public OrderStatusModel OrderStatus { get; set; } = new OrderStatusModel();

        public OrderBuyerModel Buyer { get; set; } = new OrderBuyerModel();

        public OrderAddressModel BillingAddress { get; set; } = new OrderAddressModel();

        public OrderAddressModel ShippingAddress { get; set; } = new OrderAddressModel();

        public List<OrderPositionModel> OrderPositionList { get; set; } = new List<OrderPositionModel>();

        public OrderShippingModel Shipping { get; set; } = new OrderShippingModel();

        public OrderPaymentModel Payment { get; set; } = new OrderPaymentModel();

        public string BuyerCheckoutMessage { get; set; } = string.Empty;

        public DateTime EbayCreatedAt { get; set; }

        public DateTime EbayUpdatedAt { get; set; }

        public int EbayUpdatedAtTimestamp { get; set; }
    }
}
