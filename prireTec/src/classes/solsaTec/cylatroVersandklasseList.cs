namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Versandklassen aus tVersandklasse.
    /// </summary>
    public class cylatroVersandklasseList : cylatroObjectList<cylatroVersandklasse>
    {
        /// <summary>Alle Versandklassen nach ihrem Schlüssel.</summary>
        public static cylatroVersandklasseList FindAll()
        {
            var lVersandklassen = new cylatroVersandklasseList();
            lVersandklassen.fillListFromDB("SELECT * FROM tVersandklasse ORDER BY kVersandklasse", true);
            return lVersandklassen;
        }
    }
}
