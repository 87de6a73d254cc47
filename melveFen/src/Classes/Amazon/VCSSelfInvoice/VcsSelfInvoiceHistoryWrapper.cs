/*
 * Adapts a cylatroVcsselfinvoicehistory record to the IVcsSelfInvoice interface by forwarding each
 * member to the wrapped record. Code written against the interface can then read history records
 * and the records handled by VcsSelfInvoiceWrapper in the same way. Nothing is cached or copied:
 * every getter reads the record at the moment it is called. The two position ids and the SKU can
 * also be written. All other members are read-only. Save hands persistence straight to the record.
 */
using prireTec.classes.solsaTec.Amazon;

namespace melveFen.Classes.Amazon.VCSSelfInvoice
{
    internal class VcsSelfInvoiceHistoryWrapper : IVcsSelfInvoice
    {
        private readonly cylatroVcsselfinvoicehistory _vcsselfinvoice;

        /// <summary>
        /// The record is stored without a null check. A null argument is accepted here and only
        /// fails with a NullReferenceException on the first member access.
        /// </summary>
        public VcsSelfInvoiceHistoryWrapper(cylatroVcsselfinvoicehistory vcsselfinvoice)
        {
            _vcsselfinvoice = vcsselfinvoice;
        }

        /// <summary>
        /// This setter, and the setters of the next two properties, assign the record's field
        /// directly. No check or conversion is done, so a value of 0 or null is written as given.
        /// </summary>
        public int BestellPosId
        {
            get => _vcsselfinvoice.kBestellPos;
            set => _vcsselfinvoice.kBestellPos = value;
        }

        public int GutschriftPosId
        {
            get => _vcsselfinvoice.kGutschriftPos;
            set => _vcsselfinvoice.kGutschriftPos = value;
        }

        public string Sku
        {
            get => _vcsselfinvoice.SKU;
            set => _vcsselfinvoice.SKU = value;
        }

        public string OrderId => _vcsselfinvoice.OrderID;

        public string InvoiceNumber => _vcsselfinvoice.InvoiceNumber;

        public string ShippingId => _vcsselfinvoice.ShippingID;

        public string TransactionId => _vcsselfinvoice.TransactionID;

        public string Asin => _vcsselfinvoice.ASIN;

        public string OrderItemId => _vcsselfinvoice.OrderItemID;

        /// <summary>
        /// The record's QuantityPurchased is converted with an explicit decimal cast. If the source
        /// is floating point, 2.0 becomes 2m. NaN, infinity or a value beyond decimal's range
        /// throws OverflowException instead.
        /// </summary>
        public decimal QuantityPurchased => (decimal)_vcsselfinvoice.QuantityPurchased;

        /// <summary>
        /// The twenty-four amount and rate properties from here on pass the record's doubles
        /// through unrounded. They come in six groups of four (item, item promo, shipping, shipping
        /// promo, gift wrap, gift promo), each group ordered as VAT-inclusive amount, VAT amount,
        /// VAT-exclusive amount and rate.
        /// </summary>
        public double ItemVatInclAmount => _vcsselfinvoice.ItemVatInclAmount;
        public double ItemVatAmount => _vcsselfinvoice.ItemVatAmount;
        public double ItemVatExclAmount => _vcsselfinvoice.ItemVatExclAmount;
        public double ItemVatRate => _vcsselfinvoice.ItemVatRate;

        public double ItemPromoVatInclAmount => _vcsselfinvoice.ItemPromoVatInclAmount;
        public double ItemPromoVatAmount => _vcsselfinvoice.ItemPromoVatAmount;
        public double ItemPromoVatExclAmount => _vcsselfinvoice.ItemPromoVatExclAmount;
        public double ItemPromoVatRate => _vcsselfinvoice.ItemPromoVatRate;

        public double ShippingVatInclAmount => _vcsselfinvoice.ShippingVatInclAmount;
        public double ShippingVatAmount => _vcsselfinvoice.ShippingVatAmount;
        public double ShippingVatExclAmount => _vcsselfinvoice.ShippingVatExclAmount;
        public double ShippingVatRate => _vcsselfinvoice.ShippingVatRate;

        public double ShippingPromoVatInclAmount => _vcsselfinvoice.ShippingPromoVatInclAmount;
        public double ShippingPromoVatAmount => _vcsselfinvoice.ShippingPromoVatAmount;
        public double ShippingPromoVatExclAmount => _vcsselfinvoice.ShippingPromoVatExclAmount;
        public double ShippingPromoVatRate => _vcsselfinvoice.ShippingPromoVatRate;

        public double GiftWrapVatInclAmount => _vcsselfinvoice.GiftWrapVatInclAmount;
        public double GiftWrapVatAmount => _vcsselfinvoice.GiftWrapVatAmount;
        public double GiftWrapVatExclAmount => _vcsselfinvoice.GiftWrapVatExclAmount;
        public double GiftWrapVatRate => _vcsselfinvoice.GiftWrapVatRate;

        public double GiftPromoVatInclAmount => _vcsselfinvoice.GiftPromoVatInclAmount;
        public double GiftPromoVatAmount => _vcsselfinvoice.GiftPromoVatAmount;
        public double GiftPromoVatExclAmount => _vcsselfinvoice.GiftPromoVatExclAmount;
        public double GiftPromoVatRate => _vcsselfinvoice.GiftPromoVatRate;

        /// <summary>
        /// Saving is left entirely to the record. The wrapper adds no validation and no state of
        /// its own.
        /// </summary>
        public void Save()
        {
            _vcsselfinvoice.Save();
        }
    }
}
