using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Database.Entities.Pos
{
    /// <summary>
    /// Which line of a POS receipt a Wawi order position was written from (Pos.tAuftragPositionMapping, as the POS order's
    /// creation and delivery name it): the order position, the till's line, and the POS shop's sub-shop.
    /// </summary>
    [Table("tAuftragPositionMapping", Schema = "Pos")]
    public class PosAuftragPositionMappingEntity
    {
        [Key]
        [Column("kAuftragPosition")]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int AuftragPositionId { get; set; }

        [Column("kPosAuftragPosition")]
        public int PosAuftragPositionId { get; set; }

        [Column("kShopSubShop")]
        public int ShopSubShopId { get; set; }
    }
}
