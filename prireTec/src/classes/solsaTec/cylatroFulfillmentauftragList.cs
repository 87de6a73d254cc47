using System.Collections.Generic;
using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Fulfillment-Aufträgen (tFulfillmentAuftrag).
    /// </summary>
    public class cylatroFulfillmentauftragList : cylatroObjectList<cylatroFulfillmentauftrag>
    {
        /// <summary>Die Fulfillment-Aufträge mit den Schlüsseln (kFulfillmentAuftrag).</summary>
        public static cylatroFulfillmentauftragList FindByFulfillmentAuftrag(IEnumerable<int> lSchluessel)
        {
            int[] aSchluessel = lSchluessel.Distinct().ToArray();
            var lAuftraege = new cylatroFulfillmentauftragList();
            if (aSchluessel.Length > 0)
            {
                lAuftraege.fillListFromDB("SELECT * FROM tFulfillmentAuftrag WHERE kFulfillmentAuftrag IN (" + string.Join(", ", aSchluessel.Select((k, i) => "@k" + i)) + ")", true,
                    aSchluessel.Select((k, i) => new pelriTix("@k" + i, k)).ToArray());
            }
            return lAuftraege;
        }

        /// <summary>Die Fulfillment-Aufträge des Lieferscheins (tFulfillmentAuftrag.kLieferschein).</summary>
        public static cylatroFulfillmentauftragList FindByLieferschein(int kLieferschein)
        {
            var lAuftraege = new cylatroFulfillmentauftragList();
            lAuftraege.fillListFromDB("SELECT * FROM tFulfillmentAuftrag WHERE kLieferschein = @kLieferschein ORDER BY kFulfillmentAuftrag", true,
                new pelriTix("@kLieferschein", kLieferschein));
            return lAuftraege;
        }

        /// <summary>Die Fulfillment-Aufträge des Lieferscheins, wie <see cref="FindByLieferschein(int)"/>.</summary>
        public static cylatroFulfillmentauftragList FindByLieferschein(cylatroLieferschein oLieferschein) => FindByLieferschein(oLieferschein.kLieferschein);
    }
}
