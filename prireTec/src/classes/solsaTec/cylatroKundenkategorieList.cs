namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tKundenKategorie.
    /// </summary>
    public class cylatroKundenkategorieList : cylatroObjectList<cylatroKundenkategorie>
    {
        /// <summary>Alle Kundenkategorien.</summary>
        public static cylatroKundenkategorieList FindAll()
        {
            var lKategorien = new cylatroKundenkategorieList();
            lKategorien.fillListFromDB("SELECT * FROM tKundenKategorie", true);
            return lKategorien;
        }

        /// <summary>Lädt alle Kundenkategorien nach Name.</summary>
        public void getAllObjectsSorted()
        {
            fillListFromDB("SELECT * FROM tKundenKategorie ORDER BY cName", true);
        }
    }
}
