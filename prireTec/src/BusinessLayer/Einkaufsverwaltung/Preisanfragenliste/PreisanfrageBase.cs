using System;

namespace prireTec.BusinessLayer.Einkaufsverwaltung.Preisanfragenliste
{
    /// <summary>
    /// A row of the price request list (a supplier order in the state of a price request).
    /// </summary>
    public class PreisanfrageBase : EinkaufListenzeile
    {
        public string Preisanfrage { get; set; }

        public string Lieferant { get; set; }

        public DateTime? Erstellt { get; set; }

        public DateTime? Gedruckt { get; set; }

        public DateTime? Gemailt { get; set; }

        public DateTime? Gefaxt { get; set; }

        public string Kommentar { get; set; }

        public bool Bestaetigt { get; set; }
    }
}
