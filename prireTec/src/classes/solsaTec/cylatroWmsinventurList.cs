namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tWMSInventur.
    /// </summary>
    public class cylatroWmsinventurList : cylatroObjectList<cylatroWmsinventur>
    {
        /// <summary>
        /// Füllt die Liste mit den Inventuren des Lagers, die noch nicht abgeschlossen sind (nStatus unter 70), mit der Zahl ihrer
        /// Lagerplätze (nAnzahl).
        /// </summary>
        public void fillWithUngezählteInventuren(int kWarenLager)
        {
            fillListFromDB("SELECT tWmsInventur.*, (SELECT COUNT(*) FROM tWarenLagerPlatz WHERE tWarenLagerPlatz.kWmsInventur = tWmsInventur.kWmsInventur) AS nAnzahl " +
                "FROM tWmsInventur WHERE tWmsInventur.kWarenLager = @kWarenLager AND tWmsInventur.nStatus < 70 ORDER BY tWmsInventur.kWmsInventur", true,
                new pelriTix("@kWarenLager", kWarenLager));
        }

        /// <summary>Die Abfrage aller Inventuren des Lagers, mit der Zahl ihrer Lagerplätze (nAnzahl), für die Liste der Inventuren.</summary>
        public static SqlAbfrage getAllInventuren(int kWarenLager)
        {
            return new SqlAbfrage("SELECT tWmsInventur.*, (SELECT COUNT(*) FROM tWarenLagerPlatz WHERE tWarenLagerPlatz.kWmsInventur = tWmsInventur.kWmsInventur) AS nAnzahl " +
                "FROM tWmsInventur WHERE tWmsInventur.kWarenLager = @kWarenLager", new pelriTix("@kWarenLager", kWarenLager));
        }
    }
}
