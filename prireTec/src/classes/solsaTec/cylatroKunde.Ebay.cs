using System;
using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// The customer of an eBay sale, as the eBay order creation finds or makes it: the customer with the buyer's eBay name
    /// (tKunde.cEbayName), else a new one of the standard customer group in the marketplace's language.
    /// </summary>
    public partial class cylatroKunde
    {
        /// <summary>The buyer's eBay name (tKunde.cEbayName).</summary>
        public string cEbayName
        {
            get { return get("cEbayName", true); }
            set { set("cEbayName", value); }
        }

        /// <summary>The customer of the checkout's buyer (<see cref="kKunde"/> 0 for a new one, with the checkout's e-mail and country).</summary>
        public void fillFromEbayCheckout(cylatroEbay_checkout oCheckout, int nSiteId)
        {
            FillFromEbayName(new cylatroEbay_buyerBase(oCheckout.kEbayBuyer).UserID, nSiteId);
            if (kKunde == 0)
            {
                cMail = oCheckout.get("cEMail", true);
                cLand = oCheckout.get("cLand", true);
            }
        }

        /// <summary>The customer of the buyer (<see cref="kKunde"/> 0 for a new one, with the buyer's e-mail and country).</summary>
        public void fillFromEbayBuyer(cylatroEbay_buyer oKaeufer, int nSiteId)
        {
            FillFromEbayName(oKaeufer.UserID, nSiteId);
            if (kKunde == 0)
            {
                cMail = oKaeufer.Email;
                cLand = oKaeufer.CountryName;
            }
        }

        private void FillFromEbayName(string cName, int nSiteId)
        {
            cylatroKunde oVorhanden = string.IsNullOrEmpty(cName) ? null : cylatroKundeList.FindByEbayName(cName).FirstOrDefault();
            if (oVorhanden != null)
            {
                fillFromDB(oVorhanden.kKunde);
                return;
            }
            var oGruppe = new cylatroKundengruppe();
            if (oGruppe.fillWithStandard())
            {
                kKundenGruppe = oGruppe.kKundenGruppe;
            }
            var oSeite = cylatroEbay_xx_sitesList.FindBySiteID(nSiteId).FirstOrDefault();
            var oSprache = oSeite == null ? null : cylatroSpracheusedList.FindByISO(oSeite.cSprachISO).FirstOrDefault();
            if (oSprache != null)
            {
                kSprache = oSprache.kSprache;
            }
            cEbayName = cName;
            dErstellt = DateTime.Now;
        }
    }
}
