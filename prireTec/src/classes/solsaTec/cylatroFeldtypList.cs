/*
 * Reads field types from tFeldTyp through the base list's fillListFromDB, either all of them or
 * only those with a given name, always sorted by kFeldTyp.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tFeldTyp.
    /// </summary>
    public class cylatroFeldtypList : cylatroObjectList<cylatroFeldtyp>
    {
        /// <summary>Die Feldtypen mit dem Namen.</summary>
        public static System.Collections.Generic.IEnumerable<cylatroFeldtyp> FindByName(string cName)
        {
            var lFeldtypen = new cylatroFeldtypList();
            // The name is passed as a bound parameter, and the query does not assume names are
            // unique, so the result is a sequence that is empty when nothing matches.
            lFeldtypen.fillListFromDB("SELECT * FROM tFeldTyp WHERE cName = @cName ORDER BY kFeldTyp", true, new pelriTix("@cName", cName));
            return lFeldtypen.lObject;
        }

        /// <summary>Alle Feldtypen.</summary>
        public static cylatroFeldtypList FindAll()
        {
            var lFeldtypen = new cylatroFeldtypList();
            lFeldtypen.fillListFromDB("SELECT * FROM tFeldTyp ORDER BY kFeldTyp", true);
            return lFeldtypen;
        }
    }
}
