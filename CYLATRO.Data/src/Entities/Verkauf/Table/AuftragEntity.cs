using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Entities.Verkauf.Table
{
    /// <summary>
    /// A sales order (Verkauf.tAuftrag): its number and date, as an outgoing payment's receipt shows them.
    /// </summary>
    [Table("tAuftrag", Schema = "Verkauf")]
    public class AuftragEntity
    {
        [Key]
        [Column("kAuftrag")]
        public int Id { get; set; }

        [Column("cAuftragsNr")]
        public string AuftragsNr { get; set; }

        [Column("dErstellt")]
        public DateTime Erstellt { get; set; }
    }
}
