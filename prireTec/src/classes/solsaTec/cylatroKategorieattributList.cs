namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tKategorieAttribut.
    /// </summary>
    public class cylatroKategorieattributList : cylatroObjectList<cylatroKategorieattribut>
    {
        /// <summary>Alle Attribute aller Kategorien.</summary>
        public static cylatroKategorieattributList FindAll()
        {
            var lListe = new cylatroKategorieattributList();
            lListe.fillListFromDB("SELECT * FROM tKategorieAttribut", true);
            return lListe;
        }
    }
}
