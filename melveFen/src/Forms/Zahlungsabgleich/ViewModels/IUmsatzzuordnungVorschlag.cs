/*
 * A proposed assignment for a transaction. It has the same order, invoice and customer fields as
 * the search row, plus a Quality score and an assignment info text.
 */
namespace melveFen.Forms.Zahlungsabgleich.ViewModels
{
    public interface IUmsatzzuordnungVorschlag : IUmsatzzuordnung
    {
        decimal Auftragswert { get; }
        DateTime Bestelldatum { get; }
        string Rechnungsnummer { get; }
        DateTime Rechnungsdatum { get; }
        string Lieferscheinnummer { get; }
        /// <summary>
        /// The amount appears twice: as a decimal here and as the string Betrag below.
        /// </summary>
        decimal BetragDecimal { get; }
        string Betrag { get; }
        int InternerZahlungsartschluessel { get; }
        string Username { get; }
        string Zahlungsartbezeichnung { get; }
        string SkontowertInProzent { get; }
        string Firma { get; }
        string Vorname { get; }
        string Name { get; }
        string Kundennummer { get; }
        string ExterneBestellNr { get; }
        double Quality { get; }
        string Zuweisungsinfo { get; }
    }
}
