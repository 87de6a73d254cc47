using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Entities.dbo.Table
{
    /// <summary>
    /// A sale (listing and transaction) of an eBay checkout (dbo.ebay_checkoutpos), with its quantity, price and article, and
    /// the position of the order it became; the columns kXCheckoutPos, fAnzahl and fPreis are chosen (no file names them).
    /// </summary>
    [Table("ebay_checkoutpos", Schema = "dbo")]
    public class EbayCheckoutposEntity
    {
        [Key]
        [Column("kEbayCheckoutPos")]
        public int EbayCheckoutPosId { get; set; }

        [Column("kEbayCheckout")]
        public int EbayCheckoutId { get; set; }

        [Column("ItemID")]
        public string ItemID { get; set; }

        [Column("TransactionID")]
        public string TransactionID { get; set; }

        [Column("kXCheckoutPos")]
        public int XCheckoutPosId { get; set; }

        [Column("fAnzahl")]
        public decimal Anzahl { get; set; }

        [Column("fPreis")]
        public decimal Preis { get; set; }

        [Column("kArtikel")]
        public int ArtikelId { get; set; }
    }
}
