namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tSteuerklasse.
    /// </summary>
    public class cylatroSteuerklasseList : cylatroObjectList<cylatroSteuerklasse>
    {
        /// <summary>Alle Steuerklassen.</summary>
        public static cylatroSteuerklasseList FindAll()
        {
            var lListe = new cylatroSteuerklasseList();
            lListe.fillListFromDB("SELECT * FROM tSteuerklasse", true);
            return lListe;
        }

    }
}
