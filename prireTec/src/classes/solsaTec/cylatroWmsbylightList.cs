namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tWmsByLight: die Lichter (Pick-by-Light) der Lagerplätze, an denen ein Benutzer pickt.
    /// </summary>
    public class cylatroWmsbylightList : cylatroObjectList<cylatroWmsbylight>
    {
        /// <summary>Die Lichter des Benutzers.</summary>
        public static cylatroWmsbylightList FindByBenutzer(int kBenutzer)
        {
            var lLichter = new cylatroWmsbylightList();
            lLichter.fillListFromDB("SELECT * FROM tWmsByLight WHERE kBenutzer = @kBenutzer", true, new pelriTix("@kBenutzer", kBenutzer));
            return lLichter;
        }

        /// <summary>Löscht die Lichter der Liste. <paramref name="bOption"/> geben die Aufrufer als true mit oder lassen es weg; es wirkt nicht.</summary>
        public void deleteInDB(bool bOption = true)
        {
            foreach (cylatroWmsbylight oLicht in this)
                oLicht.deleteInDB();
            Clear();
        }

        /// <summary>Ein Licht für den Benutzer an jedem Platz, an dem die Pickliste noch offene Positionen (Status unter 20) hat.</summary>
        public static void CreateForPicklistePlaetze(int kPickliste, int kBenutzer)
        {
            DB.executeCommandSQL("INSERT INTO tWmsByLight (kBenutzer, kWarenLagerPlatz, nAktiv) SELECT DISTINCT @kBenutzer, kWarenLagerPlatz, 0 FROM tPicklistePos " +
                "WHERE kPickliste = @kPickliste AND nStatus < 20", new pelriTix("@kBenutzer", kBenutzer), new pelriTix("@kPickliste", kPickliste));
        }

        /// <summary>Ein Licht für den Benutzer an jedem Platz einer Box, die an einen Auftrag der Pickliste gebunden ist.</summary>
        public static void CreateForPicklisteBoxen(int kPickliste, int kBenutzer)
        {
            DB.executeCommandSQL("INSERT INTO tWmsByLight (kBenutzer, kWarenLagerPlatz, nAktiv) SELECT DISTINCT @kBenutzer, tLHM.kWarenLagerPlatz, 0 FROM tLHM " +
                "JOIN tLHMStatus ON tLHMStatus.kLHMStatus = tLHM.kLHMStatus WHERE tLHMStatus.kBestellung IN (SELECT kBestellung FROM tPicklistePos WHERE kPickliste = @kPickliste)",
                new pelriTix("@kBenutzer", kBenutzer), new pelriTix("@kPickliste", kPickliste));
        }

        /// <summary>Kein Licht des Benutzers zeigt mehr den aktuellen oder nächsten Platz.</summary>
        public static void ResetAktivToAllFromBenutzer(int kBenutzer)
        {
            DB.executeCommandSQL("UPDATE tWmsByLight SET nAktiv = 0 WHERE kBenutzer = @kBenutzer", new pelriTix("@kBenutzer", kBenutzer));
        }

        /// <summary>Das Licht des Benutzers am Platz mit dem Namen zeigt, dass hier gepickt wird.</summary>
        public static void SetPlatzToAktiv(int kBenutzer, string cWarenLagerPlatz)
        {
            SetzeAktiv(kBenutzer, cWarenLagerPlatz, 1);
        }

        /// <summary>Das Licht des Benutzers am Platz mit dem Namen zeigt, dass hier als nächstes gepickt wird.</summary>
        public static void SetPlatzToNextAktiv(int kBenutzer, string cWarenLagerPlatz)
        {
            SetzeAktiv(kBenutzer, cWarenLagerPlatz, 2);
        }

        private static void SetzeAktiv(int kBenutzer, string cWarenLagerPlatz, int nAktiv)
        {
            DB.executeCommandSQL("UPDATE tWmsByLight SET nAktiv = @nAktiv FROM tWmsByLight JOIN tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = tWmsByLight.kWarenLagerPlatz " +
                "WHERE tWmsByLight.kBenutzer = @kBenutzer AND tWarenLagerPlatz.cName = @cName", new pelriTix("@nAktiv", nAktiv), new pelriTix("@kBenutzer", kBenutzer),
                new pelriTix("@cName", cWarenLagerPlatz ?? ""));
        }

        /// <summary>Löscht die Lichter des Versands (nTyp über 0), die der Arbeitsplatz gesetzt hat.</summary>
        public static void ClearAllReklameboxen(string cArbeitsPlatz)
        {
            DB.executeCommandSQL("DELETE FROM tWmsByLight WHERE cArbeitsPlatz = @cArbeitsPlatz AND nTyp > 0", new pelriTix("@cArbeitsPlatz", cArbeitsPlatz ?? ""));
        }

        /// <summary>Speichert die Lichter der Liste.</summary>
        public void Save()
        {
            foreach (cylatroWmsbylight oLicht in this)
                oLicht.Save();
        }

        /// <summary>Das Licht der Box (ihre Id) leuchtet für den Benutzer: an ihrem Platz im Lager, der Platz, an dem gerade gearbeitet wird.</summary>
        public static void EnlightenBox(string cLhmId, int kBenutzer, int kWarenlager)
        {
            DB.executeCommandSQL("INSERT INTO tWmsByLight (kBenutzer, kWarenLagerPlatz, kWarenlager, nAktiv, cId, dZeitstempel) " +
                "SELECT @kBenutzer, tLHM.kWarenLagerPlatz, @kWarenlager, 1, tLHM.cLHMId, GETDATE() FROM tLHM " +
                "JOIN tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = tLHM.kWarenLagerPlatz " +
                "WHERE tLHM.cLHMId = @cLhmId AND tWarenLagerPlatz.kWarenLager = @kWarenlager",
                new pelriTix("@kBenutzer", kBenutzer), new pelriTix("@kWarenlager", kWarenlager), new pelriTix("@cLhmId", cLhmId ?? ""));
        }

        /// <summary>Löscht die Lichter des Benutzers im Lager (auch die ohne Lager).</summary>
        public static void DeleteAllFromBenutzer(int kBenutzer, int kWarenlager)
        {
            DB.executeCommandSQL("DELETE FROM tWmsByLight WHERE kBenutzer = @kBenutzer AND ISNULL(kWarenlager, @kWarenlager) = @kWarenlager",
                new pelriTix("@kBenutzer", kBenutzer), new pelriTix("@kWarenlager", kWarenlager));
        }
    }
}
