namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tEigenschaftKombiWert.
    /// </summary>
    public class cylatroEigenschaftkombiwertList : cylatroObjectList<cylatroEigenschaftkombiwert>
    {
        /// <summary>Alle Kombinationswerte.</summary>
        public static cylatroEigenschaftkombiwertList FindAll()
        {
            return CreateAndFill<cylatroEigenschaftkombiwertList>("SELECT * FROM dbo.tEigenschaftKombiWert", true);
        }
    }
}
