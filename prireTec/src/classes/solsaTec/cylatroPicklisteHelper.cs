namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Hilfen zu den Picklisten.
    /// </summary>
    public class cylatroPicklisteHelper
    {
        /// <summary>
        /// Die Schritte einer Picklistenposition, wie die Übersicht sie zählt (tPicklistePos.nStatus): die offenen unter 20
        /// (angemeldet 10, dann verteilt, quittiert und begonnen der Reihe nach), kommissioniert 20, die Packliste erstellt
        /// (in der Box) 30 — die Zahlen von <see cref="cylatroPicklisteposstatusBase.Status"/>.
        /// </summary>
        public enum cylatroPicklisteStatus
        {
            PIFG_ANGEMELDET = 10,
            PIFG_VERTEILT = 11,
            PIFG_QUITTIERT = 12,
            PIFG_BEGONNEN = 13,
            PIFG_KOMMET = 20,
            PIFG_PACKLISTERSTELLT = 30
        }
    }
}
