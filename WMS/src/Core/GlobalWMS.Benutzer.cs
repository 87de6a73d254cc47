using System;
using prireTec;
using prireTec.classes.solsaTec;
using melveFen.Classes.Rechteverwaltung;

namespace WMS.Core
{
    /// <summary>
    /// The session: the logged-in user, the view shown, the pick list and order worked on and the
    /// time of the last action.
    /// </summary>
    public partial class GlobalWMS
    {
        private cylatroBenutzer _oAngemeldeterBenutzer;

        /// <summary>
        /// The user logged in to the database (<see cref="DB.kAngemeldeterBenutzer"/>).
        /// </summary>
        public cylatroBenutzer AngemeldeterBenutzer
        {
            get
            {
                if (_oAngemeldeterBenutzer == null || _oAngemeldeterBenutzer.kBenutzer != DB.kAngemeldeterBenutzer)
                {
                    _oAngemeldeterBenutzer = new cylatroBenutzer(DB.kAngemeldeterBenutzer);
                }
                return _oAngemeldeterBenutzer;
            }
        }

        /// <summary>
        /// Forgets the user and the rights read for him (before another login).
        /// </summary>
        public void clearAngemeldeterBenutzer()
        {
            _oAngemeldeterBenutzer = null;
            DB.kAngemeldeterBenutzer = 0;
            Rechte.Instance.ClearRechte();
        }

        /// <summary>The session's key in the list of active users (tBenutzerAktiv).</summary>
        public string GUID => Benutzer.UniqueId;

        /// <summary>The view shown.</summary>
        public Hilfsklassen.Views CurrentView { get; set; }

        /// <summary>The time of the user's last action (the lock screen counts the idle time from it).</summary>
        public DateTime LetzeAktion { get; set; }

        /// <summary>The pick list being worked on (0: none).</summary>
        public int nPickListeKommiID { get; set; }

        /// <summary>The order being packed (0: none).</summary>
        public int nBestellungKommiID { get; set; }

        /// <summary>
        /// The message text with this number; as with <see cref="getFehlertext"/>, the texts are not in
        /// the first commit and the number stands in their place.
        /// </summary>
        public string getText(int nText)
        {
            return "#" + nText;
        }
    }
}
