/*
 * Holds one row of the back-order reminder list as plain settable values; the Bestellung-prefixed
 * properties carry the reminded supplier order's data, and the nullable ones can stay empty.
 */
using System;

namespace prireTec.BusinessLayer.Einkaufsverwaltung.Rueckstandserinnerungsliste
{
    /// <summary>
    /// A row of the back-order reminder list (tLieferantenBestellungErinnerung with its supplier order).
    /// </summary>
    public class RueckstandserinnerungBase : EinkaufListenzeile
    {
        public string EigeneBestellnummer { get; set; }

        public string BestellungLieferant { get; set; }

        public decimal? BetragNetto { get; set; }

        public DateTime? BestellungLieferdatumAm { get; set; }

        public DateTime? ErinnerungDatumAm { get; set; }

        public DateTime? BestellungGedrucktAm { get; set; }

        public DateTime? BestellungGemailtAm { get; set; }

        public DateTime? BestellungGefaxtAm { get; set; }

        public DateTime? BestellungExportiertAm { get; set; }

        public string BestellungInternerKommentar { get; set; }

        /// <summary>
        /// Not nullable, unlike the dates and the status, so an unset key reads as 0.
        /// </summary>
        public int BestellungLieferantId { get; set; }

        public DateTime? BestellungErstelltAm { get; set; }

        /// <summary>
        /// Kept as a plain number; the filter's state choices cast values of the same nStatus
        /// column to galviVia.Status.
        /// </summary>
        public int? BestellungStatus { get; set; }
    }
}
