/*
 * Turns an imported billing address into an order address record of the billing type, stores it
 * through the repository and keeps it so Rollback can delete it again. Save must run before
 * Rollback has anything to undo, and each Save replaces the kept record, so Rollback removes only
 * the last one saved. Rollback clears the kept record after deleting it, so a second call does
 * nothing, and any error there is swallowed.
 */
using melveFen.Classes.Auftragsimport.Interfaces;
using melveFen.Classes.Auftragsimport.Models;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Kunde;
using prireTec.classes.solsaTec.Verkauf;

namespace melveFen.Classes.Auftragsimport.Saver;

internal sealed class BillingAddressSaver(AuftragsimportRepository repository) : IBillingAddressSaver
{
    private cylatroAuftragadresse _billingAddress;

    public cylatroAuftragadresse BillingAddress => _billingAddress;

    public void Save(
        CustomerOrderBillingAddress inputBillingAddress,
        cylatroKunde customer,
        cylatroAuftrag order,
        bool filledFromDb = false)
    {
        // The filledFromDb flag is copied onto the record unchanged; nothing in this class decides
        // on it.
        _billingAddress = ConvertToBillingAddress(inputBillingAddress, customer, order, filledFromDb);
        repository.SaveBillingAddress([_billingAddress]);
    }

    public void Rollback()
    {
        try
        {
            if (_billingAddress is not null)
            {
                repository.DeleteBillingAddress([_billingAddress]);
                _billingAddress = null;
            }
        }
        catch
        {
            // Fail silently
        }
    }

    private cylatroAuftragadresse ConvertToBillingAddress(
        CustomerOrderBillingAddress inputBillingAddress,
        cylatroKunde customer,
        cylatroAuftrag order,
        bool filledFromDb = false)
    {
        // The ISO code and country name on the record come from the looked-up country, not
        // straight from the input.
        var country = this.GetCountry(inputBillingAddress.CountryIso, repository);
        // With no customer the customer key falls back to 0; the post ID takes the input when
        // non-empty, else the customer's, else an empty string, e.g. input "" with customer post
        // ID "P1" gives "P1".
        var billingAddress = new cylatroAuftragadresse
        {
            kAuftrag = order.kAuftrag, cFirma = inputBillingAddress.Company,
            Adresstyp = CYLATRO.Wawi.Editors.Core.Contracts.TransferObjects.AdressTyp.Rechnungsadresse,
            cAnrede = inputBillingAddress.Salutation,
            cTitel = inputBillingAddress.Title,
            cVorname = inputBillingAddress.FirstName,
            cName = inputBillingAddress.LastName,
            cStrasse = inputBillingAddress.Street,
            cPLZ = inputBillingAddress.ZipCode,
            cOrt = inputBillingAddress.City,
            cTel = inputBillingAddress.Phone,
            cZusatz = inputBillingAddress.Additive,
            cAdressZusatz = inputBillingAddress.ExtraAddressLine,
            cMobil = inputBillingAddress.Mobile,
            cMail = inputBillingAddress.EMail,
            cFax = inputBillingAddress.Fax,
            cBundesland = inputBillingAddress.State,
            cISO = country.cISO,
            cLand = country.cName,
            kKunde = customer?.kKunde ?? 0,
            cPostID = !string.IsNullOrEmpty(inputBillingAddress.PostId)
                ? inputBillingAddress.PostId
                : customer?.cPostID ?? string.Empty,
            FilledFromDB = filledFromDb,
            cUstId = inputBillingAddress.TaxId
        };
        return billingAddress;
    }
}
