using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Entities.Verkauf.Table
{
    /// <summary>
    /// The Amazon data of a sales order taken over from Amazon (Verkauf.tAuftragAmazon, one row an order: the ship and delivery
    /// windows, the carrier and method Amazon asks for, the customer's order number). No file names the table: chosen,
    /// prireTec/sql/Verkauf.Auftrag.sql.
    /// </summary>
    [Table("tAuftragAmazon", Schema = "Verkauf")]
    public class AuftragAmazonEntity
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column("kAuftrag")]
        public int AuftragId { get; set; }

        [Column("dVersandVon")]
        public DateTime? VersandVon { get; set; }

        [Column("dVersandBis")]
        public DateTime? VersandBis { get; set; }

        [Column("dLieferungVon")]
        public DateTime? LieferungVon { get; set; }

        [Column("dLieferungBis")]
        public DateTime? LieferungBis { get; set; }

        [Column("cSSACarrier")]
        public string SSACarrier { get; set; }

        [Column("cSSAShipServiceMethod")]
        public string SSAShipServiceMethod { get; set; }

        [Column("cKundenauftragsnummer")]
        public string Kundenauftragsnummer { get; set; }
    }
}
