using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Adressen;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Adressen
{
    /// <summary>
    /// The fields of an address that an order takes over (in no file; written from its callers, the marketplaces' order
    /// creation): set field by field, or made from a stored address (tAdresse).
    /// </summary>
    public class AdressfelderObject : Adressfelder
    {
        /// <summary>The fields of the stored address, with its contact data and VAT ID.</summary>
        public static AdressfelderObject CreateFromCylatroAdresse(cylatroAdresse adresse)
        {
            return new AdressfelderObject
            {
                Firma = adresse.cFirma,
                FirmaZusatz = adresse.cZusatz,
                Anrede = adresse.cAnrede,
                Titel = adresse.cTitel,
                Vorname = adresse.cVorname,
                Name = adresse.cName,
                Strasse = adresse.cStrasse,
                AdresseZusatz = adresse.cAdressZusatz,
                Postleitzahl = adresse.cPLZ,
                Ort = adresse.cOrt,
                Bundesland = adresse.cBundesland,
                Land = adresse.cLand,
                LandIso = adresse.cISO,
                Telefon = adresse.cTel,
                Mobil = adresse.cMobil,
                Fax = adresse.cFax,
                EMailAdresse = adresse.cMail,
                UstId = adresse.cUSTID
            };
        }
    }
}
