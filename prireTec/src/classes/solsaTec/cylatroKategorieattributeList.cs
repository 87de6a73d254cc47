namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tKategorieAttribut.
    /// </summary>
    public class cylatroKategorieattributeList : cylatroObjectList<cylatroKategorieattribute>
    {
        /// <summary>Die Attribute der Kategorie.</summary>
        public void fillByCategory(int kKategorie)
        {
            fillListFromDB("SELECT * FROM tKategorieAttribut WHERE kKategorie = @kKategorie ORDER BY kKategorieAttribut", true,
                new pelriTix("@kKategorie", kKategorie));
        }
    }
}
