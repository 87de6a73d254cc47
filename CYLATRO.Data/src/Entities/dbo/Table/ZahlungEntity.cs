using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Entities.dbo.Table
{
    /// <summary>
    /// A payment (dbo.tZahlung): its amount and the transaction and document it is assigned to.
    /// </summary>
    [Table("tZahlung", Schema = "dbo")]
    public class ZahlungEntity
    {
        [Key]
        [Column("kZahlung")]
        public int Id { get; set; }

        [Column("fBetrag")]
        public decimal Betrag { get; set; }

        [Column("kZahlungsabgleichUmsatz")]
        public int? ZahlungsabgleichUmsatzId { get; set; }

        [Column("kBestellung")]
        public int? BestellungId { get; set; }

        [Column("kRechnung")]
        public int? RechnungId { get; set; }

        [Column("kGutschrift")]
        public int? GutschriftId { get; set; }

        [Column("kEingangsrechnung")]
        public int? EingangsrechnungId { get; set; }

        /// <summary>The columns that the outgoing payment's send writes back, by the key: the provider's transaction id.</summary>
        [Table("tZahlung", Schema = "dbo")]
        public class ForUpdate
        {
            [Key]
            [Column("kZahlung")]
            public int Id { get; set; }

            [Column("cExternalTransactionId")]
            public string ExternalTransactionId { get; set; }
        }
    }
}
