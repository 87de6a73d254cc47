using System;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// The addresses of an eBay sale, as the eBay order creation makes them: from the checkout's billing and delivery
    /// columns (as the first commit's order import writes them), or, for a sale without checkout, from the buyer. A name
    /// is split at its first space, as the order import splits eBay's names.
    /// </summary>
    public partial class cylatroAdresse
    {
        /// <summary>The checkout's billing address.</summary>
        public void FillAsBillingAddress(cylatroEbay_checkout oCheckout)
        {
            cFirma = oCheckout.get("cFirma", true);
            cVorname = oCheckout.get("cVorname", true);
            cName = oCheckout.get("cNachname", true);
            cStrasse = oCheckout.get("cStrasse", true);
            cAdressZusatz = oCheckout.get("cAdresszusatz", true);
            cPLZ = oCheckout.get("cPLZ", true);
            cOrt = oCheckout.get("cOrt", true);
            cLand = oCheckout.get("cLand", true);
            cISO = oCheckout.get("cLandIso", true);
            cTel = oCheckout.get("cTel", true);
            cMobil = oCheckout.get("cMobil", true);
            cFax = oCheckout.get("cFax", true);
            cMail = oCheckout.get("cEMail", true);
            cUSTID = oCheckout.get("cUStID", true);
        }

        /// <summary>The checkout's delivery address.</summary>
        public void FillAsShippingAddress(cylatroEbay_checkout oCheckout)
        {
            cAnrede = oCheckout.get("cLieferAnrede", true);
            cFirma = oCheckout.get("cLieferFirma", true);
            cZusatz = oCheckout.get("cLieferNamenszusatz", true);
            cVorname = oCheckout.get("cLieferVorname", true);
            cName = oCheckout.get("cLieferNachname", true);
            cStrasse = oCheckout.get("cLieferStrasse", true);
            cAdressZusatz = oCheckout.get("cLieferAdresszusatz", true);
            cPLZ = oCheckout.get("cLieferPLZ", true);
            cOrt = oCheckout.get("cLieferOrt", true);
            cBundesland = oCheckout.get("cLieferOrtszusatz", true);
            cLand = oCheckout.get("cLieferLand", true);
            cISO = oCheckout.get("cLieferLandIso", true);
            cTel = oCheckout.get("cLieferTel", true);
            cMobil = oCheckout.get("cLieferHandy", true);
            cFax = oCheckout.get("cLieferFax", true);
            cMail = oCheckout.get("cEMail", true);
        }

        /// <summary>The buyer's address as the billing address.</summary>
        public void FillAsBillingAddress(cylatroEbay_buyer oKaeufer) => FillFromEbayBuyer(oKaeufer);

        /// <summary>The buyer's address as the delivery address (a sale without checkout ships to it).</summary>
        public void FillAsShippingAddress(cylatroEbay_buyer oKaeufer) => FillFromEbayBuyer(oKaeufer);

        private void FillFromEbayBuyer(cylatroEbay_buyer oKaeufer)
        {
            string[] aName = (oKaeufer.Name ?? string.Empty).Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
            cVorname = aName.Length > 1 ? aName[0] : string.Empty;
            cName = aName.Length > 1 ? aName[1] : aName.Length == 1 ? aName[0] : string.Empty;
            cStrasse = string.IsNullOrEmpty(oKaeufer.Street1) ? oKaeufer.Street : oKaeufer.Street1;
            cAdressZusatz = oKaeufer.Street2;
            cPLZ = oKaeufer.PostalCode;
            cOrt = oKaeufer.CityName;
            cLand = oKaeufer.CountryName;
            cTel = oKaeufer.Phone;
            cMail = oKaeufer.Email;
        }
    }
}
