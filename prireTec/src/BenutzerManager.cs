using prireTec.classes.solsaTec;

namespace prireTec
{
    /// <summary>
    /// Der in dieser Sitzung angemeldete Benutzer (der Benutzer, mit dem <see cref="DB.SetupConnection(string, string, string, string, int)"/>
    /// die Verbindung eingerichtet hat).
    /// </summary>
    public class BenutzerManager
    {
        private cylatroBenutzer _oBenutzer;

        public static BenutzerManager Current { get; } = new BenutzerManager();

        public int kAngemeldeterBenutzer
        {
            get { return DB.kAngemeldeterBenutzer; }
        }

        /// <summary>
        /// Das Passwort, mit dem sich der angemeldete Benutzer angemeldet hat: aus ihm leitet der Datentresor den Schlüssel
        /// seiner Fächer ab.
        /// </summary>
        public string DecryptedBenutzerPassword { get; set; }

        /// <summary>Der Datensatz des angemeldeten Benutzers; geladen, sobald er sich ändert.</summary>
        public cylatroBenutzer AngemeldeterBenutzer
        {
            get
            {
                if (_oBenutzer == null || _oBenutzer.kBenutzer != DB.kAngemeldeterBenutzer)
                {
                    _oBenutzer = new cylatroBenutzer(DB.kAngemeldeterBenutzer);
                }
                return _oBenutzer;
            }
        }
    }
}
