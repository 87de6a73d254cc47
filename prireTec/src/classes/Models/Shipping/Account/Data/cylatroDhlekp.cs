using System.Collections.Generic;
using System.Data;
using System.Linq;
using prireTec.classes.solsaTec;

namespace prireTec.classes.Models.Shipping.Account.Data
{
    /// <summary>
    /// Eine Abrechnungsnummer (EKP) eines DHL-Kontos aus tDHLEKP; eine alternative Nummer eines verknüpften Kontos nennt
    /// die Nummer des übergeordneten Kontos, an deren Stelle sie tritt (kParentDHLEKP).
    /// </summary>
    public class cylatroDhlekp : cylatroObject
    {
        public cylatroDhlekp()
            : base("tDHLEKP", "kDHLEKP")
        {
        }

        public int kDHLEKP
        {
            get { return getInt("kDHLEKP"); }
            set { set("kDHLEKP", value); }
        }

        public int kShipperAccount
        {
            get { return getInt("kShipperAccount"); }
            set { set("kShipperAccount", value); }
        }

        /// <summary>Die Nummer der übergeordneten Abrechnungsnummer (0: keine).</summary>
        public int kParentDHLEKP
        {
            get { return getInt("kParentDHLEKP"); }
            set { set("kParentDHLEKP", value); }
        }

        public string cEkp
        {
            get { return get("cEkp", true); }
            set { set("cEkp", value); }
        }

        public string cAnmerkung
        {
            get { return get("cAnmerkung", true); }
            set { set("cAnmerkung", value); }
        }

        /// <summary>
        /// Die Versandarten, deren CYLATRO-Shipping-Einstellungen die Nummer für ihre Sendungen oder Retouren nutzen
        /// (ProductEkpId, ReturnEkpId in tVersandschnittstellenkonfiguration).
        /// </summary>
        public List<cylatroVersandart> FindVersandarten()
        {
            DataTable oZeilen = DB.getDataRows("SELECT DISTINCT v.* FROM tVersandArt v JOIN tVersandschnittstellenkonfiguration k ON k.kVersandArt = v.kVersandArt "
                + "WHERE k.cKey IN ('ProductEkpId', 'ReturnEkpId') AND k.cValue = @cEkpId",
                new pelriTix("@cEkpId", kDHLEKP.ToString()));
            return oZeilen.Rows.Cast<DataRow>().Select(oZeile =>
            {
                var oVersandart = new cylatroVersandart();
                oVersandart.fillFromDataRow(oZeile);
                return oVersandart;
            }).ToList();
        }
    }
}
