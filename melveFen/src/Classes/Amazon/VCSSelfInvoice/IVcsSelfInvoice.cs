/*
 * Describes one line of an Amazon VCS self-invoice: identifiers for the invoice, order, shipment,
 * transaction and item, the purchased quantity, and for item, shipping and gift wrap each a
 * VAT-inclusive amount, VAT amount, VAT-exclusive amount and rate, each with a matching promotion
 * set. Only the two position ids and the SKU can be set; every other member is read-only.
 */
namespace melveFen.Classes.Amazon.VCSSelfInvoice
{
    interface IVcsSelfInvoice
    {
        /// <summary>
        /// One of only three settable members; everything from InvoiceNumber down is get-only
        /// through this interface.
        /// </summary>
        int BestellPosId { get; set; }
        
        int GutschriftPosId { get; set; }
        
        string Sku { get; set; }


        string InvoiceNumber { get; }
        
        string OrderId { get; }
        
        string ShippingId { get; }
        
        string TransactionId { get; }
        
        string Asin { get; }
        
        string OrderItemId { get; }
        
        /// <summary>
        /// Quantity is decimal while every amount and rate below is double, so arithmetic that
        /// mixes them needs an explicit conversion.
        /// </summary>
        decimal QuantityPurchased { get; }
        
        double ItemVatInclAmount { get; }
        
        double ItemVatAmount { get; }
        
        double ItemVatExclAmount { get; }
        
        double ItemVatRate { get; }
        
        double ItemPromoVatInclAmount { get; }
        
        double ItemPromoVatAmount { get; }
        
        double ItemPromoVatExclAmount { get; }
        
        double ItemPromoVatRate { get; }


        double ShippingVatInclAmount { get; }
        
        double ShippingVatAmount { get; }
        
        double ShippingVatExclAmount { get; }
        
        double ShippingVatRate { get; }
        
        double ShippingPromoVatInclAmount { get; }
        
        double ShippingPromoVatAmount { get; }
        
        double ShippingPromoVatExclAmount { get; }
        
        double ShippingPromoVatRate { get; }


        double GiftWrapVatInclAmount { get; }
        
        double GiftWrapVatAmount { get; }
        
        double GiftWrapVatExclAmount { get; }
        
        double GiftWrapVatRate { get; }
        
        double GiftPromoVatInclAmount { get; }
        
        double GiftPromoVatAmount { get; }
        
        double GiftPromoVatExclAmount { get; }
        
        double GiftPromoVatRate { get; }
        

        /// <summary>
        /// Takes no arguments, so whatever it persists has to come from the instance's own state,
        /// including the settable ids and SKU.
        /// </summary>
        void Save();
    }
}
