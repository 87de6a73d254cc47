using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Entities.dbo.Table
{
    /// <summary>
    /// One entry of a payment matching log session (dbo.tZahlungsabgleichLogeintrag): when, how severe, the text, and the
    /// account it concerns.
    /// </summary>
    [Table("tZahlungsabgleichLogeintrag", Schema = "dbo")]
    public class ZahlungsabgleichLogeintragEntity
    {
        [Key]
        [Column("kZahlungsabgleichLogeintrag")]
        public int Id { get; set; }

        [Column("kZahlungsabgleichLogsitzung")]
        public int ZahlungsabgleichLogsitzungId { get; set; }

        [Column("kZahlungsabgleichKonto")]
        public int? ZahlungsabgleichKontoId { get; set; }

        /// <summary>UTC.</summary>
        [Column("dZeitpunkt")]
        public DateTime Zeitpunkt { get; set; }

        [Column("nSchweregrad")]
        public byte Schweregrad { get; set; }

        [Column("cMeldung")]
        public string Meldung { get; set; }
    }
}
