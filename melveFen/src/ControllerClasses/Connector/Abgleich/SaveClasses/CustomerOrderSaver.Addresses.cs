/*
 * Copies the addresses of an incoming shop order into Wawi records. When the shop configuration
 * allows it, the billing address overwrites the customer's master data. The billing and shipping
 * addresses are added to the customer's address list only if no stored address of type 0 already
 * matches them under the active merge settings. Separately, each order gets its own delivery and
 * billing address rows. Matching compares trimmed values through GetStringValue and compares
 * streets through PuzzleStreet, while the order rows are built by ConvertToAuftragadresse and
 * saved by the thin SaveXxxForOrder wrappers.
 */
using System;
using System.Linq;
using prireTec.classes;
using prireTec.classes.ConnectorClasses;
using prireTec.classes.ConnectorClasses.AdditionalClasses;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;
using prireTec.classes.virtualDBClasses;
using cyteVo;
using cylatroAuftrag = prireTec.classes.solsaTec.Verkauf.cylatroAuftrag;
using CYLATRO.Framework.Core.Tools.Linq;
using CYLATRO.Wawi.Customers.Types;
using CYLATRO.Wawi.Editors.Core.Contracts.TransferObjects;
using CYLATRO.Wawi.Sales.Types;
using CYLATRO.Wawi.Workflows.Core.Contracts;

namespace melveFen.ControllerClasses.Connector.Abgleich.SaveClasses {
    public partial class CustomerOrderSaver : EntitySaver {
        /// <summary>
        /// Runs in two independent stages: an optional overwrite of the customer master record,
        /// then an unconditional check of whether the billing data must be stored as an extra
        /// customer address of type 1.
        /// </summary>
        private void SaveBillingAddressAndUpdateCustomer(CustomerOrderBillingAddress billingAddress, cylatroKunde kunde) {
            // The master data is only touched when the configuration returned by FirstOrEmpty has
            // nKundendatenAktualisieren set; otherwise the customer keeps its stored values and
            // only the address check below runs.
            if (_shop.Konfiguration.FirstOrEmpty().nKundendatenAktualisieren) {
                // Each text field goes through CutString with the length limit for the matching
                // customer column, for example 128 for company, 126 for first and last name and 24
                // for the zip code.
                kunde.cFirma = ConnectorSpecialValueGetter.Instance.CutString(billingAddress.Company, 128);
                kunde.cAnrede = ConnectorSpecialValueGetter.Instance.GetSalutationMappingForWawi(billingAddress.Salutation);
                kunde.cTitel = ConnectorSpecialValueGetter.Instance.CutString(billingAddress.Title, 64);
                kunde.cVorname = ConnectorSpecialValueGetter.Instance.CutString(billingAddress.FirstName, 126);
                kunde.cName = ConnectorSpecialValueGetter.Instance.CutString(billingAddress.LastName, 126);
                kunde.cStrasse = ConnectorSpecialValueGetter.Instance.CutString(billingAddress.Street, 255);
                kunde.cPLZ = ConnectorSpecialValueGetter.Instance.CutString(billingAddress.ZipCode, 24);
                kunde.cOrt = ConnectorSpecialValueGetter.Instance.CutString(billingAddress.City, 64);
                // An empty incoming phone number falls back to the customer's current value, so an
                // order without a phone keeps the stored number instead of clearing it. Mobile
                // below is handled the same way.
                kunde.cTel = ConnectorSpecialValueGetter.Instance.CutString(string.IsNullOrEmpty(billingAddress.Phone) ? kunde.cTel : billingAddress.Phone, 30);
                kunde.cZusatz = ConnectorSpecialValueGetter.Instance.CutString(billingAddress.DeliveryInstruction, 60);
                kunde.cAdressZusatz = ConnectorSpecialValueGetter.Instance.CutString(billingAddress.ExtraAddressLine, 255);
                kunde.cMobil = ConnectorSpecialValueGetter.Instance.CutString(string.IsNullOrEmpty(billingAddress.Mobile) ? kunde.cMobil : billingAddress.Mobile, 30);
                // The email is replaced only when the order supplies a non-blank value, and unlike
                // the other fields it is not passed through CutString.
                if (!string.IsNullOrWhiteSpace(billingAddress.EMail)) {
                    kunde.cEMail = billingAddress.EMail;
                }

                kunde.cFax = ConnectorSpecialValueGetter.Instance.CutString(billingAddress.Fax, 30);
                kunde.cBundesland = ConnectorSpecialValueGetter.Instance.CutString(billingAddress.State, 255);
                // GetCountry is called once for the name and again for the ISO code, and both
                // customer fields are taken from its result.
                kunde.cLand = ConnectorSpecialValueGetter.Instance.GetCountry(billingAddress.CountryIso).cName;
                kunde.cISO = ConnectorSpecialValueGetter.Instance.GetCountry(billingAddress.CountryIso).cISO;
                kunde.cUSTID = ConnectorSpecialValueGetter.Instance.CutString(billingAddress.VatNumber, 20);
                // The customer is saved before the notification so that the details object built
                // from kKunde reflects the updated data.
                kunde.Save();
                
                cyteVo.cyteVo.NotifyReceiver(new cylatroKundendetails(kunde.kKunde), NotifyReceiverCommand.VisualizeDatasetInGui, (NotifyArguments)2);
            }

            // Each enabled flag in the merge settings adds one equality condition, and a disabled
            // flag drops that condition. If every flag is off, any stored address of type 0 counts
            // as a match and nothing new is saved.
            var mergeSettings = new ConnectorCustomerMergeSettings();
            // Only addresses with nTyp 0 are compared. The name check joins first and last name
            // with a space on both sides, so "Anna" + "Lee" matches a stored "Anna " / " Lee"
            // after trimming.
            if (!cylatroAdresseList.FindByKunde(kunde.kKunde).Any(item =>
                    item.nTyp == 0 &&
                    (!mergeSettings.EMail || GetStringValue(item.cMail) == GetStringValue(billingAddress.EMail)) &&
                    (!mergeSettings.Firma || GetStringValue(item.cFirma) == GetStringValue(billingAddress.Company)) &&
                    (!mergeSettings.PLZ || GetStringValue(item.cPLZ) == GetStringValue(billingAddress.ZipCode)) &&
                    (!mergeSettings.Straße || PuzzleStreet(GetStringValue(item.cStrasse)) == PuzzleStreet(GetStringValue(billingAddress.Street))) &&
                    (!mergeSettings.Name || GetStringValue(item.cVorname) + " " + GetStringValue(item.cName) == GetStringValue(billingAddress.FirstName) + " " + GetStringValue(billingAddress.LastName))))
            {
                // The new row gets nTyp 1. Only company, street and mobile are limited with
                // CutString here; title, names, zip and city are taken unshortened, unlike in the
                // master data update above.
                var address = new cylatroAdresse() {
                    nTyp = 1,
                    kKunde = kunde.kKunde,
                    cFirma = ConnectorSpecialValueGetter.Instance.CutString(billingAddress.Company, 128),
                    cAnrede = ConnectorSpecialValueGetter.Instance.GetSalutationMappingForWawi(billingAddress.Salutation),
                    cTitel = billingAddress.Title,
                    cVorname = billingAddress.FirstName,
                    cName = billingAddress.LastName,
                    cStrasse = ConnectorSpecialValueGetter.Instance.CutString(billingAddress.Street, 255),
                    cPLZ = billingAddress.ZipCode,
                    cOrt = billingAddress.City,
                    cLand = ConnectorSpecialValueGetter.Instance.GetCountry(billingAddress.CountryIso).cName,
                    cISO = ConnectorSpecialValueGetter.Instance.GetCountry(billingAddress.CountryIso).cISO,
                    cTel = string.IsNullOrEmpty(billingAddress.Phone) ? kunde.cTel : billingAddress.Phone,
                    cZusatz = billingAddress.DeliveryInstruction,
                    cAdressZusatz = billingAddress.ExtraAddressLine,
                    cMobil = ConnectorSpecialValueGetter.Instance.CutString(string.IsNullOrEmpty(billingAddress.Mobile) ? kunde.cMobil : billingAddress.Mobile, 30),
                    cMail = string.IsNullOrWhiteSpace(billingAddress.EMail) ? kunde.cEMail : billingAddress.EMail,
                    cFax = billingAddress.Fax,
                    cBundesland = billingAddress.State
                };
                address.Save(); //only save Billing address in kAdresse if not already existent
            }
        }


        /// <summary>
        /// Normalises values for comparison. Null becomes "" and surrounding whitespace is removed,
        /// so null, "" and "  " all compare equal, and " 12345 " equals "12345".
        /// </summary>
        private string GetStringValue(string value)
        {
            if (value == null) { value = "";}
            return value.Trim();
        }

        /// <summary>
        /// Uses the same match test as the billing path, but stores the shipping data as a customer
        /// address of type 0 when no match exists. It does not change the customer record itself.
        /// </summary>
        private void SaveShippingAddressForCustomer(CustomerOrderShippingAddress shippingAddress, cylatroKunde kunde) {
            var mergeSettings = new ConnectorCustomerMergeSettings();
            if (!cylatroAdresseList.FindByKunde(kunde.kKunde).Any(item =>
                    item.nTyp == 0 &&
                    (!mergeSettings.EMail || GetStringValue(item.cMail) == GetStringValue(shippingAddress.EMail)) &&
                    (!mergeSettings.Firma || GetStringValue(item.cFirma) == GetStringValue(shippingAddress.Company)) &&
                    (!mergeSettings.PLZ || GetStringValue(item.cPLZ) == GetStringValue(shippingAddress.ZipCode)) &&
                    (!mergeSettings.Straße || PuzzleStreet(GetStringValue(item.cStrasse)) == PuzzleStreet(GetStringValue(shippingAddress.Street))) &&
                    (!mergeSettings.Name || GetStringValue(item.cVorname) + " " + GetStringValue(item.cName) == GetStringValue(shippingAddress.FirstName) + " " + GetStringValue(shippingAddress.LastName)))) {
                var address = new cylatroAdresse {
                    nTyp = 0,
                    kKunde = kunde.kKunde,
                    cVorname = shippingAddress.FirstName,
                    cName = shippingAddress.LastName,
                    cFirma = ConnectorSpecialValueGetter.Instance.CutString(shippingAddress.Company, 128),
                    cStrasse = ConnectorSpecialValueGetter.Instance.CutString(shippingAddress.Street, 255),
                    cPLZ = shippingAddress.ZipCode,
                    cOrt = shippingAddress.City,
                    cLand = ConnectorSpecialValueGetter.Instance.GetCountry(shippingAddress.CountryIso).cName,
                    cISO = ConnectorSpecialValueGetter.Instance.GetCountry(shippingAddress.CountryIso).cISO,
                    cTel = ConnectorSpecialValueGetter.Instance.CutString(string.IsNullOrEmpty(shippingAddress.Phone) ? kunde.cTel : shippingAddress.Phone, 30),
                    cFax = ConnectorSpecialValueGetter.Instance.CutString(shippingAddress.Fax, 30),
                    cMail = shippingAddress.EMail,
                    cAnrede = ConnectorSpecialValueGetter.Instance.GetSalutationMappingForWawi(shippingAddress.Salutation),
                    cAdressZusatz = shippingAddress.ExtraAddressLine,
                    cMobil = ConnectorSpecialValueGetter.Instance.CutString(string.IsNullOrEmpty(shippingAddress.Mobile) ? kunde.cMobil : shippingAddress.Mobile, 30),
                    cZusatz = shippingAddress.DeliveryInstruction,
                    cBundesland = shippingAddress.State
                };
                address.Save();
            }
        }

        /// <summary>
        /// Stores the order's delivery address from separate shipping data, passing the billing
        /// address alongside to the overload that receives both.
        /// </summary>
        private void SaveShippingAddressForOrder(CustomerOrderShippingAddress shippingAddress, CustomerOrderBillingAddress billingAddress, cylatroAuftrag auftrag, cylatroKunde kunde) {
            ConvertToAuftragadresse(shippingAddress, billingAddress, AdressTyp.Lieferadresse, auftrag, kunde).Save();
        }

        /// <summary>
        /// Used when the order's delivery address is to be filled from the billing data, so both
        /// order rows carry the same contact fields.
        /// </summary>
        private void SaveShippingAddressForOrder(CustomerOrderBillingAddress billingAddress, cylatroAuftrag auftrag, cylatroKunde kunde) {
            ConvertToAuftragadresse(billingAddress, AdressTyp.Lieferadresse, auftrag, kunde).Save();
        }

        /// <summary>
        /// Stores the billing address row of the order, using the same field mapping as the
        /// billing-based delivery row and differing only in the address type.
        /// </summary>
        private void SaveBillingAddressForOrder(CustomerOrderBillingAddress billingAddress, cylatroAuftrag auftrag, cylatroKunde kunde) {
            ConvertToAuftragadresse(billingAddress, AdressTyp.Rechnungsadresse, auftrag, kunde).Save();
        }

        /// <summary>
        /// Only builds the row and does not persist it; each caller chains Save. nTyp is the byte
        /// value of the AdressTyp passed in, which is how the billing and delivery rows of one
        /// order are told apart. Unlike the customer addresses, this row also carries the title and
        /// the VAT id, the latter limited to 20 characters. Phone and mobile fall back to the
        /// customer's stored values when the order leaves them empty.
        /// </summary>
        private cylatroAuftragadresse ConvertToAuftragadresse(CustomerOrderBillingAddress billingAddress, AdressTyp adressTyp, cylatroAuftrag auftrag, cylatroKunde kunde) {
            return new cylatroAuftragadresse {
                kAuftrag = auftrag.kAuftrag,
                nTyp = (byte)adressTyp,
                kKunde = kunde.kKunde,
                cVorname = billingAddress.FirstName,
                cName = billingAddress.LastName,
                cFirma = ConnectorSpecialValueGetter.Instance.CutString(billingAddress.Company, 128),
                cStrasse = ConnectorSpecialValueGetter.Instance.CutString(billingAddress.Street, 255),
                cPLZ = billingAddress.ZipCode,
                cOrt = billingAddress.City,
                cLand = ConnectorSpecialValueGetter.Instance.GetCountry(billingAddress.CountryIso).cName,
                cISO = ConnectorSpecialValueGetter.Instance.GetCountry(billingAddress.CountryIso).cISO,
                cTel = ConnectorSpecialValueGetter.Instance.CutString(string.IsNullOrEmpty(billingAddress.Phone) ? kunde.cTel : billingAddress.Phone, 30),
                cFax = ConnectorSpecialValueGetter.Instance.CutString(billingAddress.Fax, 30),
                cMail = billingAddress.EMail,
                cAnrede = ConnectorSpecialValueGetter.Instance.GetSalutationMappingForWawi(billingAddress.Salutation),
                cAdressZusatz = billingAddress.ExtraAddressLine,
                cMobil = ConnectorSpecialValueGetter.Instance.CutString(string.IsNullOrEmpty(billingAddress.Mobile) ? kunde.cMobil : billingAddress.Mobile, 30),
                cZusatz = billingAddress.DeliveryInstruction,
                cBundesland = billingAddress.State,
                cTitel = billingAddress.Title,
                cUstId = ConnectorSpecialValueGetter.Instance.CutString(billingAddress.VatNumber, 20)
            };                                                        
        }   
    }
}
