using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Database.Entities.Rechnung
{
    /// <summary>
    /// A file kept with an invoice (Rechnung.tRechnungFile, which the first commit names with nDokumentTyp; the other columns
    /// are chosen, prireTec/sql/Scx.Marktplatzverwaltung.sql).
    /// </summary>
    [Table("tRechnungFile", Schema = "Rechnung")]
    public class RechnungFileEntity
    {
        [Key]
        [Column("kRechnungFile")]
        public int Id { get; set; }

        [Column("kRechnung")]
        public int RechnungId { get; set; }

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
