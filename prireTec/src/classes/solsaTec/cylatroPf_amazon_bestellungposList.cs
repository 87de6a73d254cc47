using System.Collections.Generic;
using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus pf_amazon_bestellungpos.
    /// </summary>
    public class cylatroPf_amazon_bestellungposList : cylatroObjectList<cylatroPf_amazon_bestellungpos>
    {
        /// <summary>
        /// Die individualisierten Positionen (nCustom = 1, wie die Amazon-Bestellliste ihre Bestellungen als individualisiert zeigt)
        /// der Bestellungen.
        /// </summary>
        public static cylatroPf_amazon_bestellungposList FindByAmazonBestellungenAndCustom(IEnumerable<int> kAmazonBestellungen)
        {
            var lPositionen = new cylatroPf_amazon_bestellungposList();
            var aSchluessel = DB.CreateAnonymousParameters("k", kAmazonBestellungen.Distinct()).ToList();
            if (aSchluessel.Count == 0)
                return lPositionen;
            lPositionen.fillListFromDB("SELECT * FROM dbo.pf_amazon_bestellungpos WHERE nCustom = 1 AND kAmazonBestellung IN ("
                + string.Join(", ", aSchluessel.Select(oParameter => oParameter.ParameterName)) + ") ORDER BY kAmazonBestellungPos",
                true, aSchluessel.ToArray());
            return lPositionen;
        }
    }
}
