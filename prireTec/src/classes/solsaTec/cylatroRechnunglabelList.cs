using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus dbo.tRechnungLabel.
    /// </summary>
    public class cylatroRechnunglabelList : cylatroObjectList<cylatroRechnunglabel>
    {
        /// <summary>Die Labels der Rechnung mit dem Schlüssel.</summary>
        public static IEnumerable<cylatroRechnunglabel> FindByRechnung(int kRechnung)
        {
            var lListe = new cylatroRechnunglabelList();
            lListe.fillListFromDB("SELECT * FROM dbo.tRechnungLabel WHERE kRechnung = @kRechnung", true, new pelriTix("@kRechnung", kRechnung));
            return lListe.lObject;
        }
    }
}
