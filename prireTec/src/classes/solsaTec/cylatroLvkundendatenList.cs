using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus Kunde.lvKundenDaten.
    /// </summary>
    public class cylatroLvkundendatenList : cylatroObjectList<cylatroLvkundendaten>
    {
        /// <summary>Die Kunden der Wawi mit der E-Mail-Adresse.</summary>
        public static IEnumerable<cylatroLvkundendaten> FindByMail(string cMail)
        {
            var lListe = new cylatroLvkundendatenList();
            lListe.fillListFromDB("SELECT * FROM Kunde.lvKundenDaten WHERE cEMail = @cMail", true, new pelriTix("@cMail", cMail ?? ""));
            return lListe.lObject;
        }

        /// <summary>Die Kunden der Wawi mit dem Nachnamen.</summary>
        public static IEnumerable<cylatroLvkundendaten> FindByName(string cName)
        {
            var lListe = new cylatroLvkundendatenList();
            lListe.fillListFromDB("SELECT * FROM Kunde.lvKundenDaten WHERE cName = @cName", true, new pelriTix("@cName", cName ?? ""));
            return lListe.lObject;
        }
    }
}
