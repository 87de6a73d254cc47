using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus dbo.tKundeLabel.
    /// </summary>
    public class cylatroKundelabelList : cylatroObjectList<cylatroKundelabel>
    {
        /// <summary>Die Labels des Kunden mit dem Schlüssel.</summary>
        public static IEnumerable<cylatroKundelabel> FindByKunde(int kKunde)
        {
            var lListe = new cylatroKundelabelList();
            lListe.fillListFromDB("SELECT * FROM dbo.tKundeLabel WHERE kKunde = @kKunde", true, new pelriTix("@kKunde", kKunde));
            return lListe.lObject;
        }
    }
}
