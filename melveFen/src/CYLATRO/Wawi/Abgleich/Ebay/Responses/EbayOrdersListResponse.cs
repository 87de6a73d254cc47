using System.Collections.Generic;
using CYLATRO.Wawi.Abgleich.Ebay.Models.Orders;

namespace CYLATRO.Wawi.Abgleich.Ebay.Responses
{
    /// <summary>
    /// A page of the account's eBay orders changed since a time: the orders, the page's offset and size, how many orders
    /// there are in all, and where the next page begins (none after the last).
    /// </summary>
    public class EbayOrdersListResponse : EbayResponse
    {
        public List<OrderModel> OrderList { get; set; } = new List<OrderModel>();

        public int Offset { get; set; }

        public int Limit { get; set; }

        public int Total { get; set; }

        public OrderListNextModel Next { get; set; }
    }
}
