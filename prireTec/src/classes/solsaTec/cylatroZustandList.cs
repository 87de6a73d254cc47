namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tZustand.
    /// </summary>
    public class cylatroZustandList : cylatroObjectList<cylatroZustand>
    {
        /// <summary>Die Artikelzustände mit ihrem Namen in der Standardsprache, nach Schlüssel.</summary>
        public static cylatroZustandList FindAll()
        {
            var lZustaende = new cylatroZustandList();
            lZustaende.fillListFromDB("SELECT tZustand.*, tZustandSprache.cName FROM tZustand JOIN tSpracheUsed ON tSpracheUsed.nStandard = 1 " +
                "LEFT JOIN tZustandSprache ON tZustandSprache.kZustand = tZustand.kZustand AND tZustandSprache.kSprache = tSpracheUsed.kSprache ORDER BY tZustand.kZustand", true);
            return lZustaende;
        }
    }
}
