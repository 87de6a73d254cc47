using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus Verkauf.tAuftragLabel.
    /// </summary>
    public class cylatroAuftraglabelList : cylatroObjectList<cylatroAuftraglabel>
    {
        /// <summary>Die Labels des Auftrags mit dem Schlüssel.</summary>
        public static IEnumerable<cylatroAuftraglabel> FindByAuftrag(int kAuftrag)
        {
            var lListe = new cylatroAuftraglabelList();
            lListe.fillListFromDB("SELECT * FROM Verkauf.tAuftragLabel WHERE kAuftrag = @kAuftrag", true, new pelriTix("@kAuftrag", kAuftrag));
            return lListe.lObject;
        }
    }
}
