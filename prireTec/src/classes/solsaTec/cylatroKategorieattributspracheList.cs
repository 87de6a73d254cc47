namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tKategorieAttributSprache.
    /// </summary>
    public class cylatroKategorieattributspracheList : cylatroObjectList<cylatroKategorieattributsprache>
    {
        /// <summary>Alle Werte aller Attribute der Kategorien.</summary>
        public static cylatroKategorieattributspracheList FindAll()
        {
            var lListe = new cylatroKategorieattributspracheList();
            lListe.fillListFromDB("SELECT * FROM tKategorieAttributSprache", true);
            return lListe;
        }
    }
}
