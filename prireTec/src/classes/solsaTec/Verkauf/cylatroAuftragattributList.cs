/*
 * Loads the attribute rows of one order, matched on kAuftrag, from Verkauf.tAuftragAttribut.
 */
using System.Collections.Generic;

namespace prireTec.classes.solsaTec.Verkauf
{
    /// <summary>
    /// Eine Liste von Datensätzen aus Verkauf.tAuftragAttribut.
    /// </summary>
    public class cylatroAuftragattributList : cylatroObjectList<cylatroAuftragattribut>
    {
        /// <summary>Die Attribute des Auftrags.</summary>
        public static IEnumerable<cylatroAuftragattribut> FindByAuftrag(int kAuftrag)
        {
            var lListe = new cylatroAuftragattributList();
            lListe.fillListFromDB("SELECT * FROM Verkauf.tAuftragAttribut WHERE kAuftrag = @kAuftrag", true, new pelriTix("@kAuftrag", kAuftrag));
            // Returns the inner record list lObject rather than the list object, so callers see
            // only an enumerable of records.
            return lListe.lObject;
        }
    }
}
