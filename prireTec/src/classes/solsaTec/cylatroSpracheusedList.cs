namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tSpracheUsed.
    /// </summary>
    public class cylatroSpracheusedList : cylatroObjectList<cylatroSpracheused>
    {
        /// <summary>Die Standardsprache (nStandard = 1).</summary>
        public static cylatroSpracheused Standard
        {
            get
            {
                var oSprache = new cylatroSpracheused();
                oSprache.fillFromDB("WHERE nStandard = 1", true);
                return oSprache;
            }
        }
    }
}
