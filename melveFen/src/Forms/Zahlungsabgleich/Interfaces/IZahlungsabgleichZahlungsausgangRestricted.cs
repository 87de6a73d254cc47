/*
 * A limited view of an outgoing payment. Id, currency, voucher number and the reference data are
 * read-only, while amount, purpose, internal comment and recipient fields can be changed.
 */
namespace melveFen.Forms.Zahlungsabgleich.Interfaces
{
    public interface IZahlungsabgleichZahlungsausgangRestricted
    {
        int Id { get; }
        decimal Betrag { get; set; } // Idealerweise ohne Setter
        string WaehrungIso { get; }
        string Verwendungszweck { get; set; }
        string InternerKommentar { get; set; }
        string EmpfaengerName { get; set; }
        string EmpfaengerKonto { get; set; }
        string EmpfaengerKontozusatz { get; set; }
        string BelegNr { get; }
        /// <summary>
        /// The reference id and both reference amounts are nullable.
        /// </summary>
        string? ReferenzTransaktionId { get; }
        decimal? ReferenzBetrag { get; }
        decimal? ReferenzBetragOffen { get; }
        int? ZahlungAusgangId { get; }
    }
}
