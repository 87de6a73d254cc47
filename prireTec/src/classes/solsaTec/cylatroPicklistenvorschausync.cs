using System;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Der Stand der Vorschau der Picklistenvorlagen (wie viele Aufträge eine Pickliste aus ihr jetzt bekäme,
    /// <see cref="cylatroPicklistevorlage.ReservierenTest"/>), deren Alter die Picklistenansicht des WMS anzeigt.
    /// Aus dem Aufrufer geschrieben (040 Picklisten): keine Datei hält die Klasse.
    /// </summary>
    public static class cylatroPicklistenvorschausync
    {
        private static DateTime dLetzteAktualisierung = DateTime.MinValue;

        /// <summary>Vermerkt, dass die Vorschau einer Vorlage eben gezählt wurde.</summary>
        internal static void Aktualisiert()
        {
            dLetzteAktualisierung = DateTime.Now;
        }

        /// <summary>Sekunden seit der letzten gezählten Vorschau; 0, solange keine gezählt wurde.</summary>
        public static int GetLastUpdateTimeSpanInSeconds()
        {
            return dLetzteAktualisierung == DateTime.MinValue ? 0 : (int)(DateTime.Now - dLetzteAktualisierung).TotalSeconds;
        }
    }
}
