using System;
using System.Collections.Generic;
using CYLATRO.Wawi.Marktplatz.Scx.Core.Contracts.Domain.Models;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.Calls.Response.Events.Order
{
    /// <summary>
    /// A line of an SCX channel order: an article ("ITEM"), shipping ("SHIPPING") or payment ("PAYMENT") line, with the
    /// members the order creation and its article matching read (in no file, written from its callers).
    /// </summary>
    public class ScxOrderItem
    {
        public string OrderItemId { get; set; }

        /// <summary>"ITEM", "SHIPPING" or "PAYMENT".</summary>
        public string Type { get; set; }

        /// <summary>The seller's offer (SCX.tOffer.kOffer), if the line names one.</summary>
        public long? OfferId { get; set; }

        public string ChannelOfferId { get; set; }

        /// <summary>The seller's SKU of the line (matched against SCX.tExternOffer.cSKU and dbo.tArtikel.cArtNr).</summary>
        public string Sku { get; set; }

        public string Title { get; set; }

        public string Note { get; set; }

        public decimal Quantity { get; set; }

        /// <summary>The gross price of one unit.</summary>
        public decimal GrossPrice { get; set; }

        /// <summary>The gross total of the line.</summary>
        public decimal Total { get; set; }

        /// <summary>The line's tax rate in percent; without one, the position's own rate is used.</summary>
        public decimal? TaxPercent { get; set; }

        /// <summary>"SHIPPED", "CANCELED_BY_BUYER", "CANCELED_BY_SELLER", …</summary>
        public string ItemStatus { get; set; }

        /// <summary>"PAID", "PENDING", …</summary>
        public string ItemPaymentStatus { get; set; }

        public string ShippingGroup { get; set; }

        /// <summary>The offer's remaining quantity on the channel, where the shop supports it.</summary>
        public decimal? RemainingQuantity { get; set; }

        public DateTime? EstimatedShippingDate { get; set; }

        public DateTime? EstimatedDeliveryDate { get; set; }

        public List<IScxOrderAdditionalData> AdditionalOrderItemData { get; set; }
    }
}
