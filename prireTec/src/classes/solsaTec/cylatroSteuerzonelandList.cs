namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tSteuerzoneLand.
    /// </summary>
    public class cylatroSteuerzonelandList : cylatroObjectList<cylatroSteuerzoneland>
    {
        /// <summary>Die Steuerzonen des Landes.</summary>
        public static cylatroSteuerzonelandList FindByISO(string cISO)
        {
            return CreateAndFill<cylatroSteuerzonelandList>("SELECT * FROM dbo.tSteuerzoneLand WHERE cISO = @cISO", true, new pelriTix("@cISO", cISO));
        }
    }
}
