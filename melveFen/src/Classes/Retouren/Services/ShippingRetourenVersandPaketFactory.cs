/*
 * Builds the parcel data for shipping a return: it loads the return record by key, sums its item
 * weights, and maps the return's pickup address and its warehouse into two address objects.
 * CreateRetourenVersandPaket is the only public entry point. It calls the private helpers in turn
 * and passes their results, with the given shipping method key, to a new
 * ShippingRetourenVersandPaket. Both address builders split the street text the same way through
 * GetStreetNumber.
 */
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Shipping;
using prireTec.classes.Models.Shipping.Account;
using prireTec.Templates.Filter;
using System;
using System.Linq;

namespace melveFen.Classes.Retouren.Services
{
    internal class ShippingRetourenVersandPaketFactory
    {
        /// <summary>
        /// Length and height are always passed as 0, border shipping as false and the customer
        /// reference as empty. Only the weight and the two addresses come from the return record.
        /// </summary>
        public IShippingRetourenVersandPaket CreateRetourenVersandPaket(int kRmRetoure, int kVersandart)
        {
            cylatroRmretoure retoure = new cylatroRmretoure(kRmRetoure);

            string cRetoureNr = retoure.cRetoureNr;
            bool isBorderShipping = false;
            
            decimal fGewicht = CalculateWeight(retoure);
            decimal fLaenge = 0;
            decimal fHoehe = 0;
            string cKundenreferenz = string.Empty;

            IAddressData abholadresse = CreateAbholadresse(retoure);
            IAddressData empfangsadresse = CreateEmpfangsadresse(retoure);

            return new ShippingRetourenVersandPaket(kRmRetoure, cRetoureNr, kVersandart, retoure.kFirma, isBorderShipping, fGewicht, fLaenge, fHoehe, cKundenreferenz, abholadresse, empfangsadresse); ;
        }

        /// <summary>
        /// Sums article weight times quantity over positions whose article key is positive, so
        /// Artikel is never read for the other positions. For example, 1.5 × 2 plus 0.25 × 4 gives
        /// 4.0, and with no such positions the result is 0. The sum is kept as a double and
        /// converted to decimal at the end.
        /// </summary>
        private decimal CalculateWeight(cylatroRmretoure retoure)
        {
            double result = 0;

            foreach (var pos in retoure.Positionen.Where(p => p.kArtikel > 0))
                result += pos.Artikel.fGewicht * pos.fAnzahl;

            return Convert.ToDecimal(result);
        }

        private IAddressData CreateAbholadresse(cylatroRmretoure retoure)
        {
            string streetnumber = GetStreetNumber(retoure.Abholadresse.cStrasse);
            string streetname = retoure.Abholadresse.cStrasse;

            // A non-blank helper result is treated as the street number, and every occurrence of
            // it is cut from the street text, so "Hauptstr. 12" with "12" yields "Hauptstr.".
            // Otherwise the whole text stays as the street name.
            if (!string.IsNullOrWhiteSpace(streetnumber))
                streetname = retoure.Abholadresse.cStrasse.Replace(streetnumber, string.Empty).Trim();

            return new AddressData
            {
                cSalutation = retoure.Abholadresse.cAnrede,
                cAddressadd = retoure.Abholadresse.cAdressZusatz,
                cCity = retoure.Abholadresse.cOrt,
                cCompany = retoure.Abholadresse.cFirma,
                cCompanyAdd = retoure.Abholadresse.cZusatz,
                cCountry = retoure.Abholadresse.cLand,
                cCountryIso = retoure.Abholadresse.cISO,
                cFirstname = retoure.Abholadresse.cVorname,
                cLastname = retoure.Abholadresse.cName,
                cMail = retoure.Abholadresse.cMail,
                cMobil = retoure.Abholadresse.cMobil,
                cStreetname = streetname,
                cStreetnumber = streetnumber,
                cTitle = retoure.Abholadresse.cTitel,
                cZipCode = retoure.Abholadresse.cPLZ,
                cPhone = retoure.Abholadresse.cTel,
            };
        }

        /// <summary>
        /// The receiver is the return's warehouse, under the return company's name and the
        /// warehouse contact person. Address supplement, mobile and title are left blank.
        /// </summary>
        private IAddressData CreateEmpfangsadresse(cylatroRmretoure retoure)
        {
            string streetnumber = GetStreetNumber(retoure.Warenlager.cStrasse);
            string streetname = retoure.Warenlager.cStrasse;

            if (!string.IsNullOrWhiteSpace(streetnumber))
                streetname = retoure.Warenlager.cStrasse.Replace(streetnumber, string.Empty).Trim();

            return new AddressData
            {
                cSalutation = retoure.Warenlager.cAnsprechpartnerAnrede,
                cAddressadd = string.Empty,
                cCity = retoure.Warenlager.cOrt,
                cCompany = retoure.Firma.cName,
                cCompanyAdd = string.Empty,
                cCountry = retoure.Warenlager.cLand,
                cCountryIso = retoure.Warenlager.cLandISO,
                cFirstname = retoure.Warenlager.cAnsprechpartnerVorname,
                cLastname = retoure.Warenlager.cAnsprechpartnerName,
                cMail = retoure.Warenlager.cAnsprechpartnerEMail,
                cMobil = string.Empty,
                cPhone = retoure.Warenlager.cAnsprechpartnerTel,
                cStreetname = streetname,
                cStreetnumber = streetnumber,
                cTitle = string.Empty,
                cZipCode = retoure.Warenlager.cPLZ,
            };
        }

        private string GetStreetNumber(string strasse)
        {
            return TextFilters.DeleteStreet(strasse, true, "DE", false);
        }
    }
}
