using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tInetKundeShop.
    /// </summary>
    public class cylatroInetkundeshopList : cylatroObjectList<cylatroInetkundeshop>
    {
        /// <summary>Die Zuordnungen des Kunden eines Shops mit dem Schlüssel.</summary>
        public static IEnumerable<cylatroInetkundeshop> FindByInetKunde(int kInetKunde)
        {
            var lListe = new cylatroInetkundeshopList();
            lListe.fillListFromDB("SELECT * FROM tInetKundeShop WHERE kInetKunde = @kInetKunde", true, new pelriTix("@kInetKunde", kInetKunde));
            return lListe.lObject;
        }

        /// <summary>Die Kunden der Shops, die der Kunde der Wawi ist.</summary>
        public static IEnumerable<cylatroInetkundeshop> FindByKunde(int kKunde)
        {
            var lListe = new cylatroInetkundeshopList();
            lListe.fillListFromDB("SELECT * FROM tInetKundeShop WHERE kKunde = @kKunde", true, new pelriTix("@kKunde", kKunde));
            return lListe.lObject;
        }

        /// <summary>Die Kunden des Shops, aller seiner Unter-Shops (die POS-Auftragsanlage sucht darin die Kundennummer der Kasse).</summary>
        public static IEnumerable<cylatroInetkundeshop> FindByShop(int kShop)
        {
            var lListe = new cylatroInetkundeshopList();
            lListe.fillListFromDB("SELECT * FROM tInetKundeShop WHERE kShop = @kShop", true, new pelriTix("@kShop", kShop));
            return lListe.lObject;
        }
    }
}
