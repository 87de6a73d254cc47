namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tLaufendeNummern.
    /// </summary>
    public class cylatroLaufendenummernList : cylatroObjectList<cylatroLaufendenummern>
    {
        /// <summary>Lädt die laufenden Nummern aller Firmen, die Standardnummern (kFirma 0) eingeschlossen.</summary>
        public void getAllObjectsWithFirma()
        {
            fillListFromDB("SELECT * FROM tLaufendeNummern ORDER BY cName, kFirma", true);
        }

        /// <summary>Alle laufenden Nummern (tLaufendeNummern).</summary>
        public static cylatroLaufendenummernList FindAll()
        {
            var lNummern = new cylatroLaufendenummernList();
            lNummern.getAllObjectsWithFirma();
            return lNummern;
        }

        /// <summary>Nimmt den Eintrag aus der Liste (nicht aus der Datenbank).</summary>
        public bool Remove(cylatroLaufendenummern oNummer)
        {
            return lObject.Remove(oNummer);
        }
    }
}
