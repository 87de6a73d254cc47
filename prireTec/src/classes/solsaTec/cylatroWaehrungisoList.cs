namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tWaehrungIso.
    /// </summary>
    public class cylatroWaehrungisoList : cylatroObjectList<cylatroWaehrungiso>
    {
        /// <summary>Alle ISO-Codes.</summary>
        public static cylatroWaehrungisoList FindAll()
        {
            var lIsos = new cylatroWaehrungisoList();
            lIsos.fillListFromDB("SELECT * FROM tWaehrungIso ORDER BY cISO", true);
            return lIsos;
        }
    }
}
