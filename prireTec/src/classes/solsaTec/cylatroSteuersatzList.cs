namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tSteuersatz.
    /// </summary>
    public class cylatroSteuersatzList : cylatroObjectList<cylatroSteuersatz>
    {
        /// <summary>Alle Steuersätze.</summary>
        public static cylatroSteuersatzList FindAll()
        {
            return CreateAndFill<cylatroSteuersatzList>("SELECT * FROM dbo.tSteuersatz", true);
        }
    }
}
