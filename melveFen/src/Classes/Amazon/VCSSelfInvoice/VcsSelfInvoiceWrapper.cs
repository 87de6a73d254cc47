/*
 * Adapts a cylatroVcsselfinvoice record to the IVcsSelfInvoice interface, mirroring
 * VcsSelfInvoiceHistoryWrapper member for member so both record types can be handled through one
 * interface. Every getter reads the wrapped record at call time, with no caching. Only the two
 * position ids and the SKU can be written, and those writes go straight into the record.
 * Persisting is left to the record's own Save.
 */
using prireTec.classes.solsaTec.Amazon;

namespace melveFen.Classes.Amazon.VCSSelfInvoice
{
    internal class VcsSelfInvoiceWrapper : IVcsSelfInvoice
    {
        private readonly cylatroVcsselfinvoice _vcsselfinvoice;

        /// <summary>
        /// No null check is done. A null record is only noticed when a member is first read, and
        /// then it throws NullReferenceException.
        /// </summary>
        public VcsSelfInvoiceWrapper(cylatroVcsselfinvoice vcsselfinvoice)
        {
            _vcsselfinvoice = vcsselfinvoice;
        }

        /// <summary>
        /// This setter, and the setters of GutschriftPosId and Sku below, write directly into the
        /// record without validation.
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

        public string InvoiceNumber => _vcsselfinvoice.InvoiceNumber;

        public string OrderId => _vcsselfinvoice.OrderID;

        public string ShippingId => _vcsselfinvoice.ShippingID;

        public string TransactionId => _vcsselfinvoice.TransactionID;

        public string Asin => _vcsselfinvoice.ASIN;

        public string OrderItemId => _vcsselfinvoice.OrderItemID;

        /// <summary>
        /// The explicit decimal cast turns 3.0 into 3m. A floating-point NaN, infinity or
        /// out-of-range value throws OverflowException.
        /// </summary>
        public decimal QuantityPurchased => (decimal)_vcsselfinvoice.QuantityPurchased;

        /// <summary>
        /// The following twenty-four doubles are returned unrounded, in six groups of four: item,
        /// item promo, shipping, shipping promo, gift wrap and gift promo. Each group lists the
        /// VAT-inclusive amount, VAT amount, VAT-exclusive amount and rate.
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
        /// Delegates directly to the record's Save, with no extra checks.
        /// </summary>
        public void Save()
        {
            _vcsselfinvoice.Save();
        }
    }
}
