namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tKategoriebildPlattform.
    /// </summary>
    public class cylatroKategoriebildplattformList : cylatroObjectList<cylatroKategoriebildplattform>
    {
        /// <summary>Alle Bilder aller Kategorien auf allen Plattformen.</summary>
        public static cylatroKategoriebildplattformList FindAll()
        {
            return CreateAndFill<cylatroKategoriebildplattformList>("SELECT * FROM dbo.tKategoriebildPlattform", true);
        }
    }
}
