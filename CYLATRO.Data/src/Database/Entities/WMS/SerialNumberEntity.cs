using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Database.Entities.WMS
{
    /// <summary>
    /// A serial number in stock (the stock article, dbo.tLagerArtikel, with the columns the record layer's stock article
    /// reads): its article and warehouse, and the pick list and delivery note positions it is reserved for or went out on.
    /// </summary>
    [Table("tLagerArtikel", Schema = "dbo")]
    public class SerialNumberEntity
    {
        [Key]
        [Column("kLagerArtikel")]
        public int Id { get; set; }

        [Column("kArtikel")]
        public int ArtikelId { get; set; }

        [Column("cSeriennr")]
        public string SerialNumber { get; set; }

        [Column("kWarenlager")]
        public int WarenlagerId { get; set; }

        /// <summary>The pick list position the serial number is reserved for; 0 while it is free.</summary>
        [Column("kPicklistePos")]
        public int PicklistePosId { get; set; }

        /// <summary>The delivery note position the serial number went out on; 0 while it is in stock.</summary>
        [Column("kLieferscheinPos")]
        public int LieferscheinPosId { get; set; }
    }
}
