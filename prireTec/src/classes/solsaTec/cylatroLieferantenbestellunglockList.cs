namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tLieferantenBestellungLock.
    /// </summary>
    public class cylatroLieferantenbestellunglockList : cylatroObjectList<cylatroLieferantenbestellunglock>
    {
        /// <summary>Lädt die Sperren der Bestellung von heute, jede mit dem Namen ihres Benutzers (Benutzer).</summary>
        public void FillByLieferantenBestellungFromToday(int kLieferantenBestellung)
        {
            fillListFromDB("SELECT tLieferantenBestellungLock.*, tBenutzer.cName AS Benutzer FROM tLieferantenBestellungLock " +
                "LEFT JOIN tBenutzer ON tBenutzer.kBenutzer = tLieferantenBestellungLock.kBenutzer " +
                "WHERE tLieferantenBestellungLock.kLieferantenBestellung = @kLieferantenBestellung AND tLieferantenBestellungLock.dZeitstempel >= CAST(GETDATE() AS DATE)",
                true, new pelriTix("@kLieferantenBestellung", kLieferantenBestellung));
        }
    }
}
