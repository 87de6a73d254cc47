namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tKundenKategorie.
    /// </summary>
    public class cylatroKundenkategorieList : cylatroObjectList<cylatroKundenkategorie>
    {
        /// <summary>Lädt alle Kundenkategorien nach Name.</summary>
        public void getAllObjectsSorted()
        {
            fillListFromDB("SELECT * FROM tKundenKategorie ORDER BY cName", true);
        }
    }
}
