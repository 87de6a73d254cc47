using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Database.Entities.Verkauf
{
    /// <summary>
    /// An order's cancellation reason (Verkauf.tAuftragStornogrund) with the SCX channels' reason it stands for
    /// (cScxMapping, chosen: prireTec/sql/Scx.Marktplatzverwaltung.sql).
    /// </summary>
    [Table("tAuftragStornogrund", Schema = "Verkauf")]
    public class AuftragStornogrundEntity
    {
        [Key]
        [Column("kAuftragStornogrund")]
        public int Id { get; set; }

        [Column("cScxMapping")]
        public string ScxMapping { get; set; }

        [NotMapped]
        public AuftragStornogrundKey AuftragStornogrundKey => new AuftragStornogrundKey(Id);
    }
}
