namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tMedienDateiSprache.
    /// </summary>
    public class cylatroMediendateispracheList : cylatroObjectList<cylatroMediendateisprache>
    {
        /// <summary>Die Texte aller Mediendateien.</summary>
        public static cylatroMediendateispracheList FindAll()
        {
            return CreateAndFill<cylatroMediendateispracheList>("SELECT * FROM dbo.tMedienDateiSprache", true);
        }
    }
}
