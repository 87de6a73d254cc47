using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Database.Entities.Verkauf
{
    /// <summary>
    /// A file kept with an order (Verkauf.tAuftragFile, which the first commit names with kAuftrag and kFile; the other columns
    /// are chosen, prireTec/sql/Scx.Marktplatzverwaltung.sql).
    /// </summary>
    [Table("tAuftragFile", Schema = "Verkauf")]
    public class AuftragFileEntity
    {
        [Key]
        [Column("kAuftragFile")]
        public int Id { get; set; }

        [Column("kAuftrag")]
        public int AuftragId { get; set; }

        [Column("kFile")]
        public int FileId { get; set; }

        [Column("cFilename")]
        public string Filename { get; set; }

        [Column("kBenutzer")]
        public int BenutzerId { get; set; }

        /// <summary>The kind of document (<c>DokumentTyp</c>).</summary>
        [Column("nDokumentTyp")]
        public int DokumentTyp { get; set; }
    }
}
