/*
 * Loads the values of one characteristic from tMerkmalWert into a list.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>Eine Liste von Datensätzen aus tMerkmalWert.</summary>
    public class cylatroMerkmalwertList : cylatroObjectList<cylatroMerkmalwert>
    {
        /// <summary>Die Werte des Merkmals.</summary>
        public static cylatroMerkmalwertList FindByMerkmal(int kMerkmal)
        {
            var lWerte = new cylatroMerkmalwertList();
            // kMerkmal is bound as a parameter, and the query has no ORDER BY, so the order of the
            // rows is not set.
            lWerte.fillListFromDB("SELECT * FROM tMerkmalWert WHERE kMerkmal = @kMerkmal", true, new pelriTix("@kMerkmal", kMerkmal));
            return lWerte;
        }
    }
}
