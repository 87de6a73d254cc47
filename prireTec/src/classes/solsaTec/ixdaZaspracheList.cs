namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tZahlungsartSprache.
    /// </summary>
    public class ixdaZaspracheList : cylatroObjectList<ixdaZasprache>
    {
        /// <summary>Die Namen und Drucktexte aller Zahlungsarten in allen Sprachen.</summary>
        public static ixdaZaspracheList FindAll()
        {
            var lSprachen = new ixdaZaspracheList();
            lSprachen.fillListFromDB("SELECT * FROM tZahlungsartSprache ORDER BY kZahlungsart, kSprache", true);
            return lSprachen;
        }
    }
}
