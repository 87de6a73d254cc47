using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Database.Entities.Verkauf
{
    /// <summary>
    /// A cost booked on a sales order (Verkauf.tAuftragKosten): a shipping label's price, a payment provider's fee, with
    /// the fee's transaction where the payment matching booked it.
    /// </summary>
    [Table("tAuftragKosten", Schema = "Verkauf")]
    public class AuftragkostenEntity
    {
        [Key]
        [Column("kAuftragKosten")]
        public int Id { get; set; }

        [Column("kAuftrag")]
        public int AuftragId { get; set; }

        [Column("dBerechnungsdatumUtc")]
        public DateTime BerechnungsdatumUtc { get; set; }

        [Column("dErstelltUtc")]
        public DateTime ErstelltUtc { get; set; }

        /// <summary>The kind of cost: 7 a shipping label, 8 a payment fee (as their creators set it).</summary>
        [Column("nKostentyp")]
        public int Kostentyp { get; set; }

        [Column("fSumme")]
        public decimal Summe { get; set; }

        [Column("cBeschreibung")]
        public string Beschreibung { get; set; }

        [Column("kZahlungsabgleichUmsatz")]
        public int? ZahlungsabgleichUmsatzId { get; set; }
    }
}
