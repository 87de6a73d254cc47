/*
 * Maps one row of the outgoing payment log with plain auto-properties, so it tracks no changes. It
 * holds the fields of a payment matching entry plus the outgoing payment's credit note, customer,
 * user, purpose, amount and date columns.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Entities.dbo.Table
{
    /// <summary>
    /// One entry of an outgoing payment log session (dbo.tZahlungsausgangLogeintrag): as a payment matching entry, with
    /// the columns of the payment it concerns.
    /// </summary>
    [Table("tZahlungsausgangLogeintrag", Schema = "dbo")]
    public class ZahlungsausgangLogeintragEntity
    {
        [Key]
        [Column("kZahlungsausgangLogeintrag")]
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

        /// <summary>
        /// GutschriftId and KundeId are plain int, so an entry always carries a number for them, 0
        /// when none was set.
        /// </summary>
        [Column("kGutschrift")]
        public int GutschriftId { get; set; }

        [Column("kKunde")]
        public int KundeId { get; set; }

        [Column("kAnlagebenutzer")]
        public int AnlagebenutzerId { get; set; }

        [Column("kBuchungsbenutzer")]
        public int BuchungsbenutzerId { get; set; }

        [Column("cVerwendungszweck")]
        public string Verwendungszweck { get; set; }

        [Column("fBetrag")]
        public decimal Betrag { get; set; }

        [Column("dAnlagedatum")]
        public DateTime Anlagedatum { get; set; }

        /// <summary>
        /// Unlike the outgoing payment's nullable booking date, this is a plain DateTime, so an
        /// entry always has a value. Left unset in code, it is DateTime.MinValue.
        /// </summary>
        [Column("dBuchungsdatum")]
        public DateTime Buchungsdatum { get; set; }
    }
}
