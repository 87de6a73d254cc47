using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Database.Entities.Verkauf
{
    /// <summary>
    /// A cost booked on an order (Verkauf.tAuftragKosten), such as a bought shipping label, a fee or a charge.
    /// </summary>
    [Table("tAuftragKosten", Schema = "Verkauf")]
    public class AuftragkostenEntity
    {
        [Key]
        [Column("kAuftragKosten")]
        public int AuftragkostenId { get; set; }

        [Column("kAuftrag")]
        public int AuftragId { get; set; }

        /// <summary>What kind of cost it is.</summary>
        [Column("nKostentyp")]
        public int Kostentyp { get; set; }

        [Column("fSumme")]
        public decimal Summe { get; set; }

        [Column("cBeschreibung")]
        public string Beschreibung { get; set; }

        /// <summary>The day the cost counts for (UTC).</summary>
        [Column("dBerechnungsdatumUtc")]
        public DateTime BerechnungsdatumUtc { get; set; }

        [Column("dErstelltUtc")]
        public DateTime ErstelltUtc { get; set; }

        /// <summary>The payment-matching transaction the cost was matched with; null before that.</summary>
        [Column("kZahlungsabgleichUmsatz")]
        public int? ZahlungsabgleichUmsatzId { get; set; }
    }
}
