/*
 * Tells whether a Zusatzkosten position's cWaehrungISO equals the one on the Lieferant of
 * oEingangsrechnung.
 */
using System.Windows.Forms;
using talteNor.cylatroForm;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Einkauf.Eingangsrechnung
{
    public partial class Eingangsrechnung : cylatroForm
    {
        /// <summary>
        /// Reads oEingangsrechnung.Lieferant on each call, so the result follows the field's
        /// current value.
        /// </summary>
        private bool IsZusatzkostenInLieferantenWaehrung(cylatroEingangsrechnungposzusatzkosten a) => a.cWaehrungISO == oEingangsrechnung.Lieferant.cWaehrungISO;
    }
}
