/*
 * Holds one row of outgoing payment data as settable properties with no logic of its own; the ids
 * are plain ints, while the creation and booking dates are nullable.
 */
using System;

namespace prireTec.DbaLayer.Zahlungsabgleich.Repository.Business
{
    /// <summary>
    /// One outgoing payment (dbo.tZahlungsabgleichAusgang) as the payment matching window's outgoing payments list shows it,
    /// with its account's name.
    /// </summary>
    public class Zahlungsausganguebersicht
    {
        public int ZahlungsabgleichAusgangId { get; set; }
        public int ZahlungsabgleichKontoId { get; set; }
        public string ZahlungsabgleichKontoName { get; set; }
        public int ZahlungsabgleichUmsatzEingangId { get; set; }
        public int ZahlungAusgangId { get; set; }
        public decimal Betrag { get; set; }
        public string WaehrungISO { get; set; }
        public string EmpfaengerName { get; set; }
        public string EmpfaengerKonto { get; set; }
        public string EmpfaengerKontoZusatz { get; set; }
        public string Verwendungszweck { get; set; }
        public string InternerKommentar { get; set; }
        /// <summary>
        /// Nullable, so a missing creation date stays null rather than DateTime.MinValue;
        /// Buchungsdatum below is nullable in the same way.
        /// </summary>
        public DateTime? Anlagedatum { get; set; }
        public int AnlagebenutzerId { get; set; }
        public DateTime? Buchungsdatum { get; set; }
        public int BuchungsbenutzerId { get; set; }
        public string TransaktionsId { get; set; }
        public string Fehler { get; set; }
    }
}
