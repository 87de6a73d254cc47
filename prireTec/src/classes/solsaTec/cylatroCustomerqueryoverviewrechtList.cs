/*
 * Loads the releases for a set of overviews in one query: the parameters built from the keys are
 * named in an IN list, and all of them are passed along.
 */
using System.Collections.Generic;
using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tCustomerQueryOverviewRecht.
    /// </summary>
    public class cylatroCustomerqueryoverviewrechtList : cylatroObjectList<cylatroCustomerqueryoverviewrecht>
    {
        /// <summary>Die Freigaben der Übersichten.</summary>
        public static cylatroCustomerqueryoverviewrechtList FindByCustomerQueryOverview(IEnumerable<int> lUebersichten)
        {
            var lRechte = new cylatroCustomerqueryoverviewrechtList();
            pelriTix[] aParameter = DB.CreateAnonymousParameters("kCustomerQueryOverview", lUebersichten).ToArray();
            // With no keys there are no parameters, and an empty IN () is invalid SQL, so the
            // query is skipped and the empty list is returned.
            if (aParameter.Length > 0)
            {
                lRechte.fillListFromDB("SELECT * FROM tCustomerQueryOverviewRecht WHERE kCustomerQueryOverview IN ("
                    + string.Join(", ", aParameter.Select(p => p.Name)) + ")", true, aParameter);
            }
            return lRechte;
        }
    }
}
