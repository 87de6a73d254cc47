/*
 * Writes an imported customer whether it is new or already stored, then saves its custom fields
 * and payment data through the injected savers. Before writing, Save keeps a copy of any existing
 * record found by ID, which Rollback uses to choose between restoring and deleting. Rollback first
 * undoes payment data and custom fields, then either saves the kept copy back or deletes the
 * customer written by Save; errors are swallowed.
 */
using melveFen.Classes.Auftragsimport.Interfaces;
using melveFen.Classes.Auftragsimport.Models;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Kunde;

namespace melveFen.Classes.Auftragsimport.Saver;

internal sealed class CustomerUpdater(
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
        if (customerInDatabase?.kKunde > 0)
        {
            // The copy is taken before the record is loaded again and overwritten below.
            _oldCustomer = repository.CopyCustomer(customerInDatabase);
        }

        _customer = ConvertToCustomer(customer);
        // Every customer is written here, new or existing.
        repository.SaveCustomer(_customer);

        // Both savers run for every customer and get the key as it stands after SaveCustomer.
        PostSave(customer.Attributes, paymentInfo);
    }

    public void Rollback()
    {
        PreRollback();
        try
        {
            // A missing copy or one with key 0 means there was no earlier customer, so the written
            // record is removed instead of restored.
            if (_oldCustomer is null || _oldCustomer.kKunde == 0)
            {
                repository.DeleteCustomer(_customer);
                return;
            }
            repository.SaveCustomer(_oldCustomer);
        }
        catch // Fail silently
        {
        }
    }

    private void PostSave(List<CustomerAttr> customerAttrs, PaymentInfo paymentInfo)
    {
        customerAttributesSaver.Save(customerAttrs, _customer.kKunde);
        customerPaymentInfoSaver.Save(paymentInfo, _customer.kKunde);
    }

    private void PreRollback()
    {
        // Payment data is undone before custom fields, and both before the customer itself.
        customerPaymentInfoSaver?.Rollback();
        customerAttributesSaver?.Rollback();
    }

    private cylatroKunde ConvertToCustomer(Customer inputCustomer)
    {
        var country = this.GetCountry(inputCustomer.CountryIso, repository);

        // Starts from the stored record when the ID matches, else an empty one; e.g. an input with
        // no customer number keeps the stored number for a record with key 42 but draws a new one
        // for key 0.
        var customer = repository.FindCustomerById(inputCustomer.Id) ?? new cylatroKunde();

        customer.kKundenKategorie = inputCustomer.CustomerCategoryId;
        // The repository issues a customer number only for a new customer when the input has none.
        customer.cKundenNr = string.IsNullOrEmpty(inputCustomer.CustomerNumber)
            ? (customer.kKunde > 0 ? customer.cKundenNr : repository.GetCustomernumber())
            : inputCustomer.CustomerNumber;
        // A missing creation date becomes the current local time; the decimal discount is cast to
        // double.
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
