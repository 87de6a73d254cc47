/*
 * An assignment row found by search. It adds order, invoice, delivery note, payment method and
 * customer fields to the common assignment data.
 */
namespace melveFen.Forms.Zahlungsabgleich.ViewModels
{
    public interface IUmsatzzuordnungSuche : IUmsatzzuordnung
    {
        /// <summary>
        /// The cancellation flag is a string, not a bool.
        /// </summary>
        string IstStorniert { get; }
        decimal Auftragswert { get; }
        DateTime Bestelldatum { get; }
        string Rechnungsnummer { get; }
        DateTime Rechnungsdatum { get; }
        string Lieferscheinnummer { get; }
        /// <summary>
        /// Betrag is a decimal here, while IUmsatzzuordnungVorschlag exposes it as a string next to
        /// BetragDecimal.
        /// </summary>
        decimal Betrag { get; }
        int InternerZahlungsartschluessel { get; }
        string Username { get; }
        string Zahlungsartbezeichnung { get; }
        string SkontowertInProzent { get; }
        string Firma { get; }
        string Vorname { get; }
        string Name { get; }
        string Kundennummer { get; }
        string ExterneBestellNr { get; }
    }
}
