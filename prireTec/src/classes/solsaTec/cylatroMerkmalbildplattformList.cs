namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tMerkmalBildPlattform.
    /// </summary>
    public class cylatroMerkmalbildplattformList : cylatroObjectList<cylatroMerkmalbildplattform>
    {
        /// <summary>Alle Bilder aller Merkmale auf allen Plattformen.</summary>
        public static cylatroMerkmalbildplattformList FindAll()
        {
            return CreateAndFill<cylatroMerkmalbildplattformList>("SELECT * FROM dbo.tMerkmalBildPlattform", true);
        }
    }
}
