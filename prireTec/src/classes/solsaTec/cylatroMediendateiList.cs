namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tMedienDatei.
    /// </summary>
    public class cylatroMediendateiList : cylatroObjectList<cylatroMediendatei>
    {
        /// <summary>Alle Mediendateien.</summary>
        public static cylatroMediendateiList FindAll()
        {
            return CreateAndFill<cylatroMediendateiList>("SELECT * FROM dbo.tMedienDatei", true);
        }
    }
}
