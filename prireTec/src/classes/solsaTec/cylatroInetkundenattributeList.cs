using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tInetKundenAttribute.
    /// </summary>
    public class cylatroInetkundenattributeList : cylatroObjectList<cylatroInetkundenattribute>
    {
        /// <summary>Die Attribute des Kunden eines Shops in allen Shops.</summary>
        public static IEnumerable<cylatroInetkundenattribute> FindByInetKunde(int kInetKunde)
        {
            var lListe = new cylatroInetkundenattributeList();
            lListe.fillListFromDB("SELECT * FROM tInetKundenAttribute WHERE kInetKunde = @kInetKunde", true, new pelriTix("@kInetKunde", kInetKunde));
            return lListe.lObject;
        }
    }
}
