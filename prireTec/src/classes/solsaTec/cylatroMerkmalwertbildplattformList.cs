namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tMerkmalwertBildPlattform.
    /// </summary>
    public class cylatroMerkmalwertbildplattformList : cylatroObjectList<cylatroMerkmalwertbildplattform>
    {
        /// <summary>Alle Bilder aller Merkmalwerte auf allen Plattformen.</summary>
        public static cylatroMerkmalwertbildplattformList FindAll()
        {
            return CreateAndFill<cylatroMerkmalwertbildplattformList>("SELECT * FROM dbo.tMerkmalwertBildPlattform", true);
        }
    }
}
