using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Entities.dbo.Table
{
    /// <summary>
    /// An eBay sale (listing and transaction) deleted in the Wawi, which the order import does not bring back
    /// (dbo.ebay_transaction_deleted; the columns nCheckout, whether its checkout was completed, and dGeloescht are chosen).
    /// </summary>
    [Table("ebay_transaction_deleted", Schema = "dbo")]
    public class EbayTransactionDeletedEntity
    {
        [Column("ItemID")]
        public string ItemID { get; set; }

        [Column("TransactionID")]
        public string TransactionID { get; set; }

        [Column("nCheckout")]
        public bool Checkout { get; set; }
    }
}
