using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tInetKunde.
    /// </summary>
    public partial class cylatroInetkundeList : cylatroObjectList<cylatroInetkunde>
    {
        /// <summary>Die Kunden der Shops mit dem Schlüssel (einer je Shop).</summary>
        public static IEnumerable<cylatroInetkunde> FindByInetKunde(int kInetKunde)
        {
            var lListe = new cylatroInetkundeList();
            lListe.fillListFromDB("SELECT * FROM tInetKunde WHERE kInetKunde = @kInetKunde", true, new pelriTix("@kInetKunde", kInetKunde));
            return lListe.lObject;
        }
    }
}
