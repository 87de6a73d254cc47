using System.Collections.Generic;
using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tCustomerQueryOverview.
    /// </summary>
    public class cylatroCustomerqueryoverviewList : cylatroObjectList<cylatroCustomerqueryoverview>
    {
        /// <summary>Die Übersichten der Bereiche (nBereich), die die Bedingung erfüllen, nach ihrer Position.</summary>
        public static cylatroCustomerqueryoverviewList FindByBereich(string cBedingung, IEnumerable<int> lBereiche)
        {
            var lUebersichten = new cylatroCustomerqueryoverviewList();
            pelriTix[] aParameter = DB.CreateAnonymousParameters("nBereich", lBereiche).ToArray();
            if (aParameter.Length > 0)
            {
                lUebersichten.fillListFromDB("SELECT * FROM tCustomerQueryOverview WHERE " + cBedingung
                    + " AND nBereich IN (" + string.Join(", ", aParameter.Select(p => p.Name)) + ") ORDER BY nSort", true, aParameter);
            }
            return lUebersichten;
        }
    }
}
