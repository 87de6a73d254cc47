/*
 * Maps one entry of an Amazon settlement from pf_amazon_settlementpos, keyed by
 * kAmazonSettlementPos. It holds the account, the settlement, transaction and amount type texts,
 * order, adjustment and shipment identifiers, the amount, the posting time, quantity, promotion
 * and SKU. SettlementID and kMessageId have the same 64-bit type as on
 * cylatroPf_amazon_settlement. Texts pass through get unchanged, and only the posting time and
 * quantity are nullable.
 */
using System;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus pf_amazon_settlementpos: ein Eintrag (Bestellung, Erstattung, Gebühr) einer Amazon-Abrechnung, wie der
    /// Abgleich ihn von Amazon abholt (<c>CallAmazonHolSettlement</c>); die Liste der Abrechnungsdaten liest ihn.
    /// </summary>
    public class cylatroPf_amazon_settlementpos : cylatroObject
    {
        public cylatroPf_amazon_settlementpos()
            : base("pf_amazon_settlementpos", "kAmazonSettlementPos")
        {
        }

        public int kAmazonSettlementPos
        {
            get { return getInt("kAmazonSettlementPos"); }
            set { set("kAmazonSettlementPos", value); }
        }

        public long kMessageId
        {
            // getInt64 holds values above the int range. SettlementID is read the same way.
            get { return getInt64("kMessageId"); }
            set { set("kMessageId", value); }
        }

        public int kUser
        {
            get { return getInt("kUser"); }
            set { set("kUser", value); }
        }

        public long SettlementID
        {
            get { return getInt64("SettlementID"); }
            set { set("SettlementID", value); }
        }

        public string TransactionType
        {
            // TransactionType, AmountType and AmountDescription are free text with no enum behind
            // them, so any comparison must use the exact stored strings.
            get { return get("TransactionType", true); }
            set { set("TransactionType", value); }
        }

        public string OrderID
        {
            // The order, adjustment and shipment identifiers are strings and are never parsed as
            // numbers here.
            get { return get("OrderID", true); }
            set { set("OrderID", value); }
        }

        public string MerchantOrderID
        {
            get { return get("MerchantOrderID", true); }
            set { set("MerchantOrderID", value); }
        }

        public string AdjustmentID
        {
            get { return get("AdjustmentID", true); }
            set { set("AdjustmentID", value); }
        }

        public string ShipmentID
        {
            get { return get("ShipmentID", true); }
            set { set("ShipmentID", value); }
        }

        public string MarketplaceName
        {
            get { return get("MarketplaceName", true); }
            set { set("MarketplaceName", value); }
        }

        public string AmountType
        {
            get { return get("AmountType", true); }
            set { set("AmountType", value); }
        }

        public string AmountDescription
        {
            get { return get("AmountDescription", true); }
            set { set("AmountDescription", value); }
        }

        public decimal Amount
        {
            // Amount is decimal, read like TotalAmount on the settlement row, so sums over many
            // entries keep exact cents.
            get { return GetDecimalOrDefault("Amount"); }
            set { set("Amount", value); }
        }

        public string FulfillmentID
        {
            get { return get("FulfillmentID", true); }
            set { set("FulfillmentID", value); }
        }

        public DateTime? PostedDateTime
        {
            // Null or empty text returns null. Any other text goes to getDate.
            get { return string.IsNullOrEmpty(get("PostedDateTime", true)) ? (DateTime?)null : getDate("PostedDateTime"); }
            set { set("PostedDateTime", value); }
        }

        public string OrderItemCode
        {
            get { return get("OrderItemCode", true); }
            set { set("OrderItemCode", value); }
        }

        public string MerchantOrderItemID
        {
            get { return get("MerchantOrderItemID", true); }
            set { set("MerchantOrderItemID", value); }
        }

        public int? QuantityPurchased
        {
            // Null or empty text returns null, so an entry without a stored quantity stays
            // distinct from a stored 0. Only other text reaches getInt.
            get { return string.IsNullOrEmpty(get("QuantityPurchased", true)) ? (int?)null : getInt("QuantityPurchased"); }
            // Setting null passes null to set.
            set { set("QuantityPurchased", value); }
        }

        public string PromotionID
        {
            get { return get("PromotionID", true); }
            set { set("PromotionID", value); }
        }

        public string SKU
        {
            // The SKU is kept as stored text, with no lookup against articles in this class.
            get { return get("SKU", true); }
            set { set("SKU", value); }
        }
    }
}
