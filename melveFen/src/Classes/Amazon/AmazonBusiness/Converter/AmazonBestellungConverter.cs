using System;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Amazon.AmazonBusiness.Converter
{
    /// <summary>
    /// Der Kunde und die Adressen einer Amazon-Bestellung (pf_amazon_bestellung), wie die Bestellübernahme sie anlegt: aus den
    /// Käufer-, Rechnungs- und Lieferspalten, die die alte Bestellliste (AmazonBestellungen) zeigt. Ein Name wird wie bei eBay
    /// am ersten Leerzeichen geteilt.
    /// </summary>
    public static class AmazonBestellungConverter
    {
        /// <summary>
        /// Der Kunde des Käufers: der mit seiner E-Mail-Adresse (tKunde.cMail), sonst ein neuer (<c>kKunde</c> 0) der Kundengruppe
        /// (ohne eine der Standardgruppe) in der Sprache, mit der E-Mail-Adresse und dem Land der Lieferung.
        /// </summary>
        public static void fillFromAmazonBestellung(this cylatroKunde kunde, cylatroPf_amazon_bestellung bestellung, KundenGruppeKey kundengruppe, int kSprache)
        {
            string cMail = bestellung.cBuyerEmail;
            var vorhanden = new cylatroKundeList();
            if (!string.IsNullOrEmpty(cMail))
            {
                vorhanden.fillListFromDB("SELECT TOP 1 * FROM tKunde WHERE cMail = @cMail ORDER BY kKunde", true, new pelriTix("@cMail", cMail));
            }
            if (vorhanden.Any())
            {
                kunde.fillFromDB(vorhanden.First().kKunde);
                return;
            }
            if (kundengruppe != null && kundengruppe.kKundenGruppe > 0)
            {
                kunde.kKundenGruppe = kundengruppe.kKundenGruppe;
            }
            else
            {
                var gruppe = new cylatroKundengruppe();
                if (gruppe.fillWithStandard())
                {
                    kunde.kKundenGruppe = gruppe.kKundenGruppe;
                }
            }
            kunde.kSprache = kSprache;
            kunde.cMail = cMail;
            kunde.cLand = bestellung.get("cShipCountry", true);
            kunde.dErstellt = DateTime.Now;
        }

        /// <summary>Die Rechnungsadresse (cBill…, Name und Telefon des Käufers); ohne Rechnungsanschrift die Lieferanschrift.</summary>
        public static void FillAsBillingAddress(this cylatroAdresse adresse, cylatroPf_amazon_bestellung bestellung)
        {
            string prefix = string.IsNullOrEmpty(bestellung.get("cBillAddress1", true)) ? "cShip" : "cBill";
            FillName(adresse, bestellung.get("cBuyerName", true));
            FillAnschrift(adresse, bestellung, prefix);
            adresse.cTel = bestellung.get("cBuyerPhoneNumber", true);
            adresse.cMail = bestellung.cBuyerEmail;
        }

        /// <summary>Die Lieferadresse (cShip…, Empfänger und sein Telefon).</summary>
        public static void FillAsShippingAddress(this cylatroAdresse adresse, cylatroPf_amazon_bestellung bestellung)
        {
            FillName(adresse, bestellung.get("cRecipientName", true));
            FillAnschrift(adresse, bestellung, "cShip");
            adresse.cTel = bestellung.get("cShipPhoneNumber", true);
            adresse.cMail = bestellung.cBuyerEmail;
        }

        private static void FillName(cylatroAdresse adresse, string name)
        {
            string[] teile = (name ?? string.Empty).Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
            adresse.cVorname = teile.Length > 1 ? teile[0] : string.Empty;
            adresse.cName = teile.Length > 1 ? teile[1] : teile.FirstOrDefault() ?? string.Empty;
        }

        /// <summary>Straße (Zeile 1), Zusatz (Zeilen 2 und 3), PLZ, Ort, Bundesland und Land (Amazons Ländercode) der Spalten mit dem Präfix.</summary>
        private static void FillAnschrift(cylatroAdresse adresse, cylatroPf_amazon_bestellung bestellung, string prefix)
        {
            adresse.cStrasse = bestellung.get(prefix + "Address1", true);
            adresse.cAdressZusatz = string.Join(" ", new[] { bestellung.get(prefix + "Address2", true), bestellung.get(prefix + "Address3", true) }
                                                         .Where(zeile => !string.IsNullOrEmpty(zeile)));
            adresse.cPLZ = bestellung.get(prefix + "PostalCode", true);
            adresse.cOrt = bestellung.get(prefix + "City", true);
            adresse.cBundesland = bestellung.get(prefix + "State", true);
            adresse.cISO = bestellung.get(prefix + "Country", true);
            adresse.cLand = new cylatroLand(adresse.cISO ?? string.Empty).cName;
        }
    }
}
