namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tHersteller.
    /// </summary>
    public class cylatroHerstellerList : cylatroObjectList<cylatroHersteller>
    {
        /// <summary>Alle Hersteller.</summary>
        public static cylatroHerstellerList FindAll()
        {
            var lListe = new cylatroHerstellerList();
            lListe.fillListFromDB("SELECT * FROM tHersteller ORDER BY cName", true);
            return lListe;
        }
    }
}
