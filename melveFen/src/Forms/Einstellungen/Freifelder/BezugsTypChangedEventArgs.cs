/*
 * Event data that passes handlers the Bezugstyp selected when the selection changes.
 */
namespace melveFen.Forms.Einstellungen.Freifelder
{
    internal class BezugsTypChangedEventArgs(prireTec.classes.solsaTec.cylatroAttributBase.Bezugstyp selectedBezugsTyp) : System.EventArgs
    {
        /// <summary>
        /// Set once from the constructor argument and read-only afterwards, so handlers cannot
        /// replace it.
        /// </summary>
        public prireTec.classes.solsaTec.cylatroAttributBase.Bezugstyp SelectedBezugsTyp { get; } = selectedBezugsTyp;
    }
}
