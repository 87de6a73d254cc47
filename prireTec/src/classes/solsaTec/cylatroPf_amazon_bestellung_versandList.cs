using System.Globalization;
using System.Linq;
using System.Text;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus pf_amazon_bestellung_versand, mit der Bestellnummer (cOrderId) und der Positionsnummer
    /// (cOrderItemId) ihrer Amazon-Bestellung.
    /// </summary>
    public class cylatroPf_amazon_bestellung_versandList : cylatroObjectList<cylatroPf_amazon_bestellung_versand>
    {
        /// <summary>
        /// Die Spalten einer Zeile der Versandbestätigungen, in der Reihenfolge des Feeds; die Versandart und den
        /// Transparency-Code nennt keine Datei (null: das Feld bleibt leer).
        /// </summary>
        private static readonly string[] aFeedSpalten =
        {
            "cOrderId", "cOrderItemId", "nQuantity", "dShipDate", "cCarrierCode", "cCarrierName", "cTrackingNumber", null,
            null, "cShipFromAddressName", "cShipFromAddressLine1", "cShipFromAddressLine2", "cShipFromAddressLine3",
            "cShipFromAddressCity", "cShipFromAddressCounty", "cShipFromAddressStateOrRegion", "cShipFromPostalcode", "cShipFromCountrycode"
        };

        /// <summary>
        /// Lädt die Versände des Amazon-Kontos <paramref name="kUser"/>, die noch nicht an Amazon gesendet sind (dBearbeitet leer).
        /// </summary>
        public void getUnsentShippings(int kUser)
        {
            fillListFromDB(@"SELECT pf_amazon_bestellung_versand.*, pf_amazon_bestellung.cOrderId, pf_amazon_bestellungpos.cOrderItemId
                            FROM pf_amazon_bestellung_versand
                            JOIN pf_amazon_bestellungpos ON pf_amazon_bestellungpos.kAmazonBestellungPos = pf_amazon_bestellung_versand.kAmazonBestellungPos
                            JOIN pf_amazon_bestellung ON pf_amazon_bestellung.kAmazonBestellung = pf_amazon_bestellungpos.kAmazonBestellung
                            WHERE pf_amazon_bestellung.kUser = @kUser
                                AND pf_amazon_bestellung_versand.dBearbeitet IS NULL
                            ORDER BY pf_amazon_bestellung_versand.kAmazonBestellungVersand",
                true, new pelriTix("@kUser", kUser));
        }

        /// <summary>
        /// Die Versände als Zeilen des Versandbestätigungs-Feeds (durch Tabulatoren getrennt, je Zeile ein "\n"); das Versanddatum
        /// als yyyy-MM-dd.
        /// </summary>
        public string getShippingCSV()
        {
            var oFeed = new StringBuilder();
            foreach (var oVersand in this)
            {
                oFeed.Append(string.Join("\t", aFeedSpalten.Select(cSpalte => cSpalte == null ? string.Empty
                    : cSpalte == "dShipDate" ? oVersand.getDate(cSpalte).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)
                    : oVersand.get(cSpalte, true))));
                oFeed.Append('\n');
            }
            return oFeed.ToString();
        }

        /// <summary>Die verschiedenen Werte der Spalte <paramref name="cSpalte"/> in der Reihenfolge der Liste.</summary>
        public string[] getDistinctValues(string cSpalte)
        {
            return this.Select(oVersand => oVersand.get(cSpalte, true)).Distinct().ToArray();
        }
    }
}
