/*
 * Loads every per-language value row of one order attribute, matched on kAuftragAttribut, from
 * Verkauf.tAuftragAttributSprache.
 */
using System.Collections.Generic;

namespace prireTec.classes.solsaTec.Verkauf
{
    /// <summary>
    /// Eine Liste von Datensätzen aus Verkauf.tAuftragAttributSprache.
    /// </summary>
    public class cylatroAuftragattributspracheList : cylatroObjectList<cylatroAuftragattributsprache>
    {
        /// <summary>Die Werte des Attributs des Auftrags.</summary>
        public static IEnumerable<cylatroAuftragattributsprache> FindByAuftragAttribut(int kAuftragAttribut)
        {
            var lListe = new cylatroAuftragattributspracheList();
            // The attribute key is bound as a parameter, and one call can return several rows, one
            // for each kSprache stored for it.
            lListe.fillListFromDB("SELECT * FROM Verkauf.tAuftragAttributSprache WHERE kAuftragAttribut = @kAuftragAttribut", true,
                new pelriTix("@kAuftragAttribut", kAuftragAttribut));
            return lListe.lObject;
        }
    }
}
