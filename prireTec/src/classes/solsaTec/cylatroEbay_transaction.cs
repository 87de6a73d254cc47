/*
 * Maps one row of ebay_transaction to typed properties. Each property reads and writes its column
 * by name through the inherited get, getInt, getDouble and set helpers.
 * FillIncludingShippingDescription loads a row by kTransaction and adds a computed column,
 * SSS_ShippingServiceDescription, taken from ebay_xx_versandarten. No property in this class
 * exposes that extra column.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_transaction.
    /// </summary>
    public partial class cylatroEbay_transaction : cylatroObject
    {
        /// <summary>
        /// Passes the table ebay_transaction and the key column kTransaction to the base. These are
        /// the same names the query in FillIncludingShippingDescription uses.
        /// </summary>
        public cylatroEbay_transaction()
            : base("ebay_transaction", "kTransaction")
        {
        }

        public int QuantityPurchased
        {
            get { return getInt("QuantityPurchased"); }
            set { set("QuantityPurchased", value); }
        }

        public double AmountPaid
        {
            get { return getDouble("AmountPaid"); }
            set { set("AmountPaid", value); }
        }

        public double ConvertedTransactionPrice
        {
            get { return getDouble("ConvertedTransactionPrice"); }
            set { set("ConvertedTransactionPrice", value); }
        }

        public string Status_PaymentMethodUsed
        {
            get { return get("Status_PaymentMethodUsed", true); }
            set { set("Status_PaymentMethodUsed", value); }
        }

        /// <summary>
        /// The property name and the column string are identical and must stay in step with the
        /// database column.
        /// </summary>
        public string Stauts_eBayPaymentStatus
        {
            get { return get("Stauts_eBayPaymentStatus", true); }
            set { set("Stauts_eBayPaymentStatus", value); }
        }

        public double SSS_ShippingServiceCost
        {
            get { return getDouble("SSS_ShippingServiceCost"); }
            set { set("SSS_ShippingServiceCost", value); }
        }

        /// <summary>
        /// Lädt den Verkauf mit der Beschreibung seiner Versandart (ebay_xx_versandarten.cDescription zu SSS_ShippingService,
        /// wie die Auftragserstellung sie liest) als SSS_ShippingServiceDescription.
        /// </summary>
        public bool FillIncludingShippingDescription(int kTransaction)
        {
            // The correlated subquery uses TOP 1 because several ebay_xx_versandarten rows can
            // share one ShippingService, for example on different sites. A subquery returning more
            // than one row would make SQL Server fail. Without ORDER BY, which of those
            // descriptions is taken is not defined. With no matching row, the column is NULL. The
            // method returns the result of fillFromDB unchanged.
            return fillFromDB("SELECT ebay_transaction.*, (SELECT TOP 1 ebay_xx_versandarten.cDescription FROM dbo.ebay_xx_versandarten"
                + " WHERE ebay_xx_versandarten.ShippingService = ebay_transaction.SSS_ShippingService) AS SSS_ShippingServiceDescription"
                + " FROM dbo.ebay_transaction WHERE ebay_transaction.kTransaction = @kTransaction", new pelriTix("@kTransaction", kTransaction));
        }

        public string ItemID
        {
            get { return get("ItemID", true); }
            set { set("ItemID", value); }
        }

        public string TransactionID
        {
            get { return get("TransactionID", true); }
            set { set("TransactionID", value); }
        }

        public int kBuyer
        {
            get { return getInt("kBuyer"); }
            set { set("kBuyer", value); }
        }

        /// <summary>Größer 0, wenn das Angebot ein fremdes ist (ebay_alienitem).</summary>
        public int kAlien
        {
            get { return getInt("kAlien"); }
            set { set("kAlien", value); }
        }
    }
}
