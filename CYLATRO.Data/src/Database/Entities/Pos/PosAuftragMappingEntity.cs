using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Database.Entities.Pos
{
    /// <summary>
    /// Which order of a till a Wawi order was written from (Pos.tAuftragMapping, as the POS order's creation names it): the
    /// Wawi order, the till's order and the POS shop's sub-shop. The row is written before the import with the till's order
    /// alone and given its Wawi order afterwards; no file names the row's key, so its own key <c>kAuftragMapping</c> is chosen.
    /// </summary>
    [Table("tAuftragMapping", Schema = "Pos")]
    public class PosAuftragMappingEntity
    {
        /// <summary>The row's key (chosen: no file names one).</summary>
        [Key]
        [Column("kAuftragMapping")]
        public int Id { get; set; }

        /// <summary>The Wawi order (Verkauf.tAuftrag); 0 until the import has written it.</summary>
        [Column("kAuftrag")]
        public int AuftragId { get; set; }

        [Column("kPosAuftrag")]
        public int PosAuftragId { get; set; }

        [Column("kShopSubShop")]
        public int ShopSubShopId { get; set; }
    }
}
