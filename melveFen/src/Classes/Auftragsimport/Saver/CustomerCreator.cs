/*
 * Stores an imported customer only when it is new, then hands payment data, and for a new customer
 * also custom fields, to the injected savers. Save looks the customer up by ID first and keeps a
 * copy of an existing record; that copy is what later tells Rollback the customer was already
 * there. Rollback undoes payment data and custom fields first, then deletes the customer only if
 * no earlier record was kept.
 */
using melveFen.Classes.Auftragsimport.Interfaces;
using melveFen.Classes.Auftragsimport.Models;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Kunde;

namespace melveFen.Classes.Auftragsimport.Saver;

internal sealed class CustomerCreator(
    AuftragsimportRepository repository,
    ICustomerAttributesSaver customerAttributesSaver,
    ICustomerPaymentInfoSaver customerPaymentInfoSaver) : ICustomerSaver
{
    private cylatroKunde _customer;
    private cylatroKunde _oldCustomer;

    public cylatroKunde Customer => _customer;

    public void Save(Customer customer, PaymentInfo paymentInfo)
    {
        var customerInDatabase = repository.FindCustomerById(customer.Id);
        // Only a found record with a positive key counts as existing; a null result or key 0
        // leaves the copy unset.
        if (customerInDatabase?.kKunde > 0)
        {
            _oldCustomer = repository.CopyCustomer(customerInDatabase);
        }

        _customer = ConvertToCustomer(customer);
        // Key 0 means ConvertToCustomer started from an empty record; an existing customer is not
        // written here and its custom fields are left alone.
        if (_customer.kKunde == 0)
        {
            repository.SaveCustomer(_customer);
            // The custom fields receive the key as it stands after SaveCustomer.
            customerAttributesSaver.Save(customer.Attributes, _customer.kKunde);
        }

        PostSave(paymentInfo);
    }

    public void Rollback()
    {
        PreRollback();
        try
        {
            if (_oldCustomer is not null && _oldCustomer.kKunde != 0)
            {
                // A customer that existed before Save is neither deleted nor restored.
                return;
            }
            repository.DeleteCustomer(Customer);
        }
        catch // Fail silently
        {
            // Fail silently
        }
    }

    private void PostSave(PaymentInfo paymentInfo)
    {
        customerPaymentInfoSaver.Save(paymentInfo, _customer.kKunde);
    }

    private void PreRollback()
    {
        customerPaymentInfoSaver?.Rollback();
        customerAttributesSaver?.Rollback();
    }

    private cylatroKunde ConvertToCustomer(Customer inputCustomer)
    {
        var country = this.GetCountry(inputCustomer.CountryIso, repository);

        // Starts from the stored record when the ID matches, else from an empty one, and
        // overwrites its fields with the input.
        var customer = repository.FindCustomerById(inputCustomer.Id) ?? new cylatroKunde();

        customer.kKundenKategorie = inputCustomer.CustomerCategoryId;
        // A customer number is drawn from the repository only for a new customer when the input has none.
        customer.cKundenNr = string.IsNullOrEmpty(inputCustomer.CustomerNumber)
            ? (customer.kKunde > 0 ? customer.cKundenNr : repository.GetCustomernumber())
            : inputCustomer.CustomerNumber;
        // A missing creation date becomes the current local time, and the birthday is written as a
        // short date string in the current culture, or null when absent.
        customer.dErstellt = inputCustomer.CreationDate ?? DateTime.Now;
        customer.fRabatt = (double)inputCustomer.Discount;
        customer.IstNewsletterAktiv = inputCustomer.Newsletter;
        customer.cGeburtstag = inputCustomer.Birthday?.ToShortDateString();
        customer.cWWW = inputCustomer.WebsiteUrl;
        customer.IstGesperrt = inputCustomer.Barrier;
        customer.kKundenGruppe = inputCustomer.CustomerGroupId;
        customer.kSprache = inputCustomer.LanguageId;
        customer.cHerkunft = inputCustomer.Origin;
        customer.IstKassenkunde = inputCustomer.CashCustomer;
        customer.cFirma = inputCustomer.Company;
        customer.cAnrede = inputCustomer.Salutation;
        customer.cTitel = inputCustomer.Title;
        customer.cVorname = inputCustomer.FirstName;
        customer.cName = inputCustomer.LastName;
        customer.cStrasse = inputCustomer.Street;
        customer.cPLZ = inputCustomer.ZipCode;
        customer.cOrt = inputCustomer.City;
        customer.cTel = inputCustomer.Phone;
        customer.cAdressZusatz = inputCustomer.ExtraAddressLine;
        customer.cMobil = inputCustomer.Mobile;
        customer.cMail = inputCustomer.EMail;
        customer.cFax = inputCustomer.Fax;
        customer.cBundesland = inputCustomer.State;
        customer.cISO = country.cISO;
        customer.cUSTID = inputCustomer.VatNumber;
        customer.cLand = country.cName;
        customer.cZusatz = inputCustomer.DeliveryInstruction;

        return customer;
    }
}
