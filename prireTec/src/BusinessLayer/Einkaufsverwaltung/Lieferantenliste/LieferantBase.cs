/*
 * Carries one supplier list row as plain settable values a loader fills, beside the int key and
 * the extra query columns inherited from EinkaufListenzeile. Nothing here validates or formats the
 * address or contact fields.
 */
using System;

namespace prireTec.BusinessLayer.Einkaufsverwaltung.Lieferantenliste
{
    /// <summary>
    /// A row of the supplier list (tLieferant).
    /// </summary>
    public class LieferantBase : EinkaufListenzeile
    {
        public string Lieferantennummer { get; set; }

        public string Firma { get; set; }

        public string FirmaZusatz { get; set; }

        public string Kontakt { get; set; }

        public string TelZentrale { get; set; }

        public string TelDurchwahl { get; set; }

        public string Fax { get; set; }

        public string Ort { get; set; }

        public string Land { get; set; }

        public string EigeneKundennummer { get; set; }

        public string Plz { get; set; }

        public string Strasse { get; set; }

        public string EMail { get; set; }

        public string Sprache { get; set; }

        public string Anmerkung { get; set; }

        /// <summary>
        /// This is the row's only bool; it stays false unless the loader sets it.
        /// </summary>
        public bool IstCylatroFulfillment { get; set; }
    }
}
