/*
 * Carries one row of the incoming invoice list, with the supplier's address copied flat into it,
 * as plain values a loader fills; the key and the extra query columns come from
 * EinkaufListenzeile.
 */
using System;

namespace prireTec.BusinessLayer.Einkaufsverwaltung.Eingangsrechnungsliste
{
    /// <summary>
    /// A row of the incoming invoice list (tEingangsrechnung with its sums).
    /// </summary>
    public class EingangsrechnungBase : EinkaufListenzeile
    {
        public string EigeneRechnungsnummer { get; set; }

        public string Fremdbelegnummer { get; set; }

        public string Lieferant { get; set; }

        public string Adresszusatz { get; set; }

        public string Strasse { get; set; }

        public string Plz { get; set; }

        public string Ort { get; set; }

        public string LandIso { get; set; }

        public string Bundesland { get; set; }

        public string Tel { get; set; }

        public string Fax { get; set; }

        public string Mobil { get; set; }

        public string Mail { get; set; }

        public int Status { get; set; }

        public bool ZahlungFreigegeben { get; set; }

        /// <summary>
        /// Unlike the order row, these dates are not nullable: one that is never set keeps
        /// default(DateTime), which is DateTime.MinValue.
        /// </summary>
        public DateTime Bezahlt { get; set; }

        public DateTime Erstellt { get; set; }

        public DateTime Zahlungsziel { get; set; }

        public DateTime Belegdatum { get; set; }

        public string WaehrungLieferantIso { get; set; }

        /// <summary>
        /// Stored as given; this class does not compute it from Zahlungsziel.
        /// </summary>
        public int TageVerbleibend { get; set; }

        public decimal Netto { get; set; }

        public decimal Brutto { get; set; }

        /// <summary>
        /// Kept beside Netto and Brutto; nothing here converts between the two currencies.
        /// </summary>
        public decimal NettoLieferantenWaehrung { get; set; }

        public decimal BruttoLieferantenWaehrung { get; set; }
    }
}
