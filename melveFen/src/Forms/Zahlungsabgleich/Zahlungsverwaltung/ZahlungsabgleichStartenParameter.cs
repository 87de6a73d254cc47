using System.Collections.Generic;

using melveFen.Forms.Zahlungsabgleich.Interfaces;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung
{
    /// <summary>
    /// Input for one matching run: the accounts to search and the period to search within.
    /// </summary>
    internal class ZahlungsabgleichStartenParameter
    {
        /// <summary>
        /// Gets or sets die Konten.
        /// </summary>
        public IList<IZahlungsabgleichZahlungseingangKonto> Konten { get; set; }

        /// <summary>
        /// Gets or sets der Zeitraum für das zu suchen ist.
        /// </summary>
        public IZeitraum Zeitraum { get; set; }
    }
}
