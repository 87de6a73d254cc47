/*
 * Maps each row of the outgoing payments' overview view onto one object for reading. The Table
 * attribute names the view and its schema, and each Column attribute binds a property to the
 * column spelled there. A property can be renamed freely, but the column string must match the
 * view exactly. Nullable properties take columns that may hold no value; the others expect one in
 * every row.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Entities.Zahlungsabgleich.View
{
    /// <summary>
    /// A row of the outgoing payments' overview (Zahlungsabgleich.lvZahlungsausganguebersicht): the outgoing payment with
    /// the number of its credit note or incoming invoice, the amount and transaction id of the incoming transaction it pays
    /// back, and the order and invoice of the payment it refunds.
    /// </summary>
    [Table("lvZahlungsausganguebersicht", Schema = "Zahlungsabgleich")]
    public class LvZahlungsausganguebersichtEntity
    {
        /// <summary>
        /// Marks the outgoing payment's key as the row's identity, so a mapper that reads these
        /// attributes treats rows with the same value as one entity.
        /// </summary>
        [Key]
        [Column("kZahlungsabgleichAusgang")]
        public int ZahlungsabgleichAusgangId { get; set; }

        [Column("kZahlungsabgleichKonto")]
        public int ZahlungsabgleichKontoId { get; set; }

        [Column("kAnlagebenutzer")]
        public int AnlagebenutzerId { get; set; }

        [Column("dAnlagedatum")]
        public DateTime Anlagedatum { get; set; }

        [Column("cBelegNr")]
        public string BelegNr { get; set; }

        /// <summary>
        /// Betrag is a non-nullable decimal, unlike ReferenzBetrag, so the view must give an amount
        /// in every row.
        /// </summary>
        [Column("fBetrag")]
        public decimal Betrag { get; set; }

        [Column("kBuchungsbenutzer")]
        public int? BuchungsbenutzerId { get; set; }

        [Column("dBuchungsdatum")]
        public DateTime? Buchungsdatum { get; set; }

        /// <summary>
        /// EingangsrechnungId and GutschriftId are separate nullable columns, and either can be
        /// null for a given row.
        /// </summary>
        [Column("kEingangsrechnung")]
        public int? EingangsrechnungId { get; set; }

        [Column("cFehler")]
        public string Fehler { get; set; }

        [Column("dFehlerdatum")]
        public DateTime? Fehlerdatum { get; set; }

        [Column("kGutschrift")]
        public int? GutschriftId { get; set; }

        [Column("cInternerKommentar")]
        public string InternerKommentar { get; set; }

        [Column("cKonto")]
        public string Konto { get; set; }

        [Column("cKontozusatz")]
        public string Kontozusatz { get; set; }

        [Column("kKunde")]
        public int? KundeId { get; set; }

        [Column("kLieferant")]
        public int? LieferantId { get; set; }

        [Column("cName")]
        public string Name { get; set; }

        [Column("fReferenzBetrag")]
        public decimal? ReferenzBetrag { get; set; }

        [Column("cReferenzTransaktionID")]
        public string ReferenzTransaktionID { get; set; }

        [Column("cTransaktionID")]
        public string TransaktionID { get; set; }

        [Column("cVerwendungszweck")]
        public string Verwendungszweck { get; set; }

        [Column("cWaehrungISO")]
        public string WaehrungISO { get; set; }

        /// <summary>
        /// ZahlungAusgangId and ZahlungEingangId, like the two turnover keys below, are nullable,
        /// so a row need not link to a payment or a turnover.
        /// </summary>
        [Column("kZahlungAusgang")]
        public int? ZahlungAusgangId { get; set; }

        [Column("kZahlungEingang")]
        public int? ZahlungEingangId { get; set; }

        [Column("kZahlungsabgleichUmsatzAusgang")]
        public int? ZahlungsabgleichUmsatzAusgangId { get; set; }

        [Column("kZahlungsabgleichUmsatzEingang")]
        public int? ZahlungsabgleichUmsatzEingangId { get; set; }

        [Column("kAuftrag")]
        public int? AuftragId { get; set; }

        [Column("kRechnung")]
        public int? RechnungId { get; set; }
    }
}
