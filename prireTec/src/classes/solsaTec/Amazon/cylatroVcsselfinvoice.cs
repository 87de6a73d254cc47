/*
 * Maps one VCS self-invoice position of Amazon.tVcsSelfInvoice, keyed by kVCSData, onto typed
 * properties. These are the identifiers of the Amazon order, shipment, transaction and item, the
 * linked order or credit note position, the quantity, and four amounts each for item, item
 * promotion, shipping, shipping promotion, gift wrap and gift promotion. Every property reads its
 * own column through get, getInt or getDouble and writes it back through set. A table name given
 * to the protected constructor lets the history class reuse all of them on its own table.
 */
namespace prireTec.classes.solsaTec.Amazon
{
    /// <summary>
    /// A position of Amazon's VCS self-invoice data (Amazon.tVcsSelfInvoice, key kVCSData, the names the first commit's
    /// queries give), with the order or credit note position it is linked to; the members its wrapper reads and writes.
    /// </summary>
    public class cylatroVcsselfinvoice : cylatroObject
    {
        /// <summary>
        /// Uses the live table; the history record instead passes Amazon.tVcsSelfInvoiceHistory, so
        /// both share one key column and one set of columns.
        /// </summary>
        public cylatroVcsselfinvoice()
            : this("Amazon.tVcsSelfInvoice")
        {
        }

        /// <summary>A position of the table given, which has this table's columns.</summary>
        protected cylatroVcsselfinvoice(string cTabelle)
            : base(cTabelle, "kVCSData")
        {
        }

        /// <summary>
        /// The order position this row is linked to; nothing here keeps only one of kBestellPos and
        /// kGutschriftPos set.
        /// </summary>
        public int kBestellPos
        {
            get { return getInt("kBestellPos"); }
            set { set("kBestellPos", value); }
        }

        /// <summary>
        /// The credit note position this row is linked to, read and written like kBestellPos on its
        /// own column.
        /// </summary>
        public int kGutschriftPos
        {
            get { return getInt("kGutschriftPos"); }
            set { set("kGutschriftPos", value); }
        }

        /// <summary>
        /// Text identifiers such as SKU, InvoiceNumber and OrderID are read through get with the
        /// flag true, as every text column of this record is.
        /// </summary>
        public string SKU
        {
            get { return get("SKU", true); }
            set { set("SKU", value); }
        }

        public string InvoiceNumber
        {
            get { return get("InvoiceNumber", true); }
            set { set("InvoiceNumber", value); }
        }

        public string OrderID
        {
            get { return get("OrderID", true); }
            set { set("OrderID", value); }
        }

        public string ShippingID
        {
            get { return get("ShippingID", true); }
            set { set("ShippingID", value); }
        }

        public string TransactionID
        {
            get { return get("TransactionID", true); }
            set { set("TransactionID", value); }
        }

        public string ASIN
        {
            get { return get("ASIN", true); }
            set { set("ASIN", value); }
        }

        public string OrderItemID
        {
            get { return get("OrderItemID", true); }
            set { set("OrderItemID", value); }
        }

        /// <summary>
        /// Read through getDouble, so the quantity is not rounded to a whole number here.
        /// </summary>
        public double QuantityPurchased
        {
            get { return getDouble("QuantityPurchased"); }
            set { set("QuantityPurchased", value); }
        }

        /// <summary>
        /// ItemVatInclAmount, ItemVatAmount, ItemVatExclAmount and ItemVatRate are four separate
        /// columns. Nothing here derives one from another, so setting ItemVatAmount leaves
        /// ItemVatInclAmount as it was.
        /// </summary>
        public double ItemVatInclAmount
        {
            get { return getDouble("ItemVatInclAmount"); }
            set { set("ItemVatInclAmount", value); }
        }

        public double ItemVatAmount
        {
            get { return getDouble("ItemVatAmount"); }
            set { set("ItemVatAmount", value); }
        }

        public double ItemVatExclAmount
        {
            get { return getDouble("ItemVatExclAmount"); }
            set { set("ItemVatExclAmount", value); }
        }

        /// <summary>
        /// The rate is stored as the column gives it, with no scaling or range check.
        /// </summary>
        public double ItemVatRate
        {
            get { return getDouble("ItemVatRate"); }
            set { set("ItemVatRate", value); }
        }

        /// <summary>
        /// The item's promotion values follow the same four-column pattern and are kept apart from
        /// the item values rather than netted against them.
        /// </summary>
        public double ItemPromoVatInclAmount
        {
            get { return getDouble("ItemPromoVatInclAmount"); }
            set { set("ItemPromoVatInclAmount", value); }
        }

        public double ItemPromoVatAmount
        {
            get { return getDouble("ItemPromoVatAmount"); }
            set { set("ItemPromoVatAmount", value); }
        }

        public double ItemPromoVatExclAmount
        {
            get { return getDouble("ItemPromoVatExclAmount"); }
            set { set("ItemPromoVatExclAmount", value); }
        }

        public double ItemPromoVatRate
        {
            get { return getDouble("ItemPromoVatRate"); }
            set { set("ItemPromoVatRate", value); }
        }

        /// <summary>
        /// Shipping values follow the same pattern of four separate columns.
        /// </summary>
        public double ShippingVatInclAmount
        {
            get { return getDouble("ShippingVatInclAmount"); }
            set { set("ShippingVatInclAmount", value); }
        }

        public double ShippingVatAmount
        {
            get { return getDouble("ShippingVatAmount"); }
            set { set("ShippingVatAmount", value); }
        }

        public double ShippingVatExclAmount
        {
            get { return getDouble("ShippingVatExclAmount"); }
            set { set("ShippingVatExclAmount", value); }
        }

        public double ShippingVatRate
        {
            get { return getDouble("ShippingVatRate"); }
            set { set("ShippingVatRate", value); }
        }

        /// <summary>
        /// Shipping promotion values are again four columns, with no link to the shipping values
        /// above.
        /// </summary>
        public double ShippingPromoVatInclAmount
        {
            get { return getDouble("ShippingPromoVatInclAmount"); }
            set { set("ShippingPromoVatInclAmount", value); }
        }

        public double ShippingPromoVatAmount
        {
            get { return getDouble("ShippingPromoVatAmount"); }
            set { set("ShippingPromoVatAmount", value); }
        }

        public double ShippingPromoVatExclAmount
        {
            get { return getDouble("ShippingPromoVatExclAmount"); }
            set { set("ShippingPromoVatExclAmount", value); }
        }

        public double ShippingPromoVatRate
        {
            get { return getDouble("ShippingPromoVatRate"); }
            set { set("ShippingPromoVatRate", value); }
        }

        /// <summary>
        /// Gift wrap values use four columns like the groups above.
        /// </summary>
        public double GiftWrapVatInclAmount
        {
            get { return getDouble("GiftWrapVatInclAmount"); }
            set { set("GiftWrapVatInclAmount", value); }
        }

        public double GiftWrapVatAmount
        {
            get { return getDouble("GiftWrapVatAmount"); }
            set { set("GiftWrapVatAmount", value); }
        }

        public double GiftWrapVatExclAmount
        {
            get { return getDouble("GiftWrapVatExclAmount"); }
            set { set("GiftWrapVatExclAmount", value); }
        }

        public double GiftWrapVatRate
        {
            get { return getDouble("GiftWrapVatRate"); }
            set { set("GiftWrapVatRate", value); }
        }

        /// <summary>
        /// Gift promotion values close the record; as in every group, a setter writes only its own
        /// column.
        /// </summary>
        public double GiftPromoVatInclAmount
        {
            get { return getDouble("GiftPromoVatInclAmount"); }
            set { set("GiftPromoVatInclAmount", value); }
        }

        public double GiftPromoVatAmount
        {
            get { return getDouble("GiftPromoVatAmount"); }
            set { set("GiftPromoVatAmount", value); }
        }

        public double GiftPromoVatExclAmount
        {
            get { return getDouble("GiftPromoVatExclAmount"); }
            set { set("GiftPromoVatExclAmount", value); }
        }

        public double GiftPromoVatRate
        {
            get { return getDouble("GiftPromoVatRate"); }
            set { set("GiftPromoVatRate", value); }
        }
    }
}
