using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Druckeinstellungen der Prime-Etiketten.
    /// </summary>
    public class cylatroAmazonshippingdruckereinstellungenList : cylatroObjectList<cylatroAmazonshippingdruckereinstellungen>
    {
        /// <summary>
        /// Die Einstellung der Versandart für den Benutzer am Rechner; ohne eine eigene die des Rechners für alle Benutzer
        /// (kBenutzer 0); null, wenn es keine gibt.
        /// </summary>
        public static cylatroAmazonshippingdruckereinstellungen FindByVersandartRechnernameAndBenutzer(int kVersandArt, string cRechnername, int kBenutzer)
        {
            var lEinstellungen = new cylatroAmazonshippingdruckereinstellungenList();
            lEinstellungen.fillListFromDB("SELECT * FROM tAmazonShippingDruckereinstellungen WHERE kVersandArt = @kVersandArt AND cRechnername = @cRechnername " +
                "AND kBenutzer IN (@kBenutzer, 0) ORDER BY kBenutzer DESC", true,
                new pelriTix("@kVersandArt", kVersandArt), new pelriTix("@cRechnername", cRechnername ?? string.Empty), new pelriTix("@kBenutzer", kBenutzer));
            return lEinstellungen.lObject.FirstOrDefault();
        }
    }
}
