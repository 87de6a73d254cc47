using System;

namespace CYLATRO.Wawi.Abgleich.Ebay.Models.Orders
{
    /// <summary>Where the next page of the orders list begins: the change time to ask from, its offset and size.</summary>
    public class OrderListNextModel
    {
        public DateTime ModificationTime { get; set; }

        public int Offset { get; set; }

        public int Limit { get; set; }
    }
}
