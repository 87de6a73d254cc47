namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus teigenschaftwert.
    /// </summary>
    public class cylatroEigenschaftwertList : cylatroObjectList<cylatroEigenschaftwert>
    {
        /// <summary>Die Werte der Variation, nach ihrer Stelle.</summary>
        public static cylatroEigenschaftwertList FindByEigenschaft(cylatroEigenschaft oEigenschaft)
        {
            return CreateAndFill<cylatroEigenschaftwertList>("SELECT * FROM dbo.teigenschaftwert WHERE kEigenschaft = @kEigenschaft ORDER BY nSort", true,
                new pelriTix("@kEigenschaft", oEigenschaft.kEigenschaft));
        }
    }
}
