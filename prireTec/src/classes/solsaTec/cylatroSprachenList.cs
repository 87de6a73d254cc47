namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tSprache.
    /// </summary>
    public class cylatroSprachenList : cylatroObjectList<cylatroSprachen>
    {
        /// <summary>Die Sprachen mit dem dreibuchstabigen ISO-Code.</summary>
        public static cylatroSprachenList FindByISO(string cISO)
        {
            var lSprachen = new cylatroSprachenList();
            lSprachen.fillListFromDB("SELECT * FROM tSprache WHERE cISO = @cISO", true, new pelriTix("@cISO", cISO));
            return lSprachen;
        }

        /// <summary>Die Sprachen mit dem zweibuchstabigen ISO-Code.</summary>
        public static cylatroSprachenList FindByISO2(string cISO2)
        {
            var lSprachen = new cylatroSprachenList();
            lSprachen.fillListFromDB("SELECT * FROM tSprache WHERE cISO2 = @cISO2", true, new pelriTix("@cISO2", cISO2));
            return lSprachen;
        }
    }
}
