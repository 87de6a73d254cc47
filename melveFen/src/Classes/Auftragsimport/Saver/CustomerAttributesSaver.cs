/*
 * Writes imported key/value pairs as custom fields of one customer and can undo that. Save first
 * records the customer's existing fields, then stores the new ones and reloads the customer's full
 * set. Rollback deletes that reloaded set and then writes the recorded earlier fields back, each
 * step swallowing its own errors.
 */
using melveFen.Classes.Auftragsimport.Interfaces;
using melveFen.Classes.Auftragsimport.Models;
using prireTec.classes.solsaTec.Kunde;
using CYLATRO.Entities.TableTypes.Kunde;

namespace melveFen.Classes.Auftragsimport.Saver;

internal sealed class CustomerAttributesSaver(AuftragsimportRepository repository) : ICustomerAttributesSaver
{
    private List<cylatroKundeeigenesfeld> _customerAttributes;
    private IList<cylatroKundeeigenesfeld> _oldCustomerAttributes;

    public IReadOnlyList<cylatroKundeeigenesfeld> CustomerAttributes => _customerAttributes;

    public void Save(List<CustomerAttr> customerAttributes, int customerId)
    {
        _oldCustomerAttributes = repository.FindCustomerOwnFieldsByCustomer(customerId);
            
        var customerOwnFields = ConvertToCustomerOwnFields(customerAttributes, customerId);

        // An empty input list stops here, after the earlier fields were already recorded, so the
        // reloaded set stays as it was.
        if (customerOwnFields.Count <= 0) return;

        repository.SaveCustomerOwnFields(customerOwnFields);
            
        _customerAttributes = repository.FindCustomerOwnFieldsByCustomer(customerId).ToList();
    }

    public void Rollback()
    {
        try
        {
            if (_customerAttributes != null)
            {
                repository.DeleteCustomerOwnFields(_customerAttributes);
            }
        }
        catch // Fail silently
        {
        }

        try
        {
            if (_oldCustomerAttributes?.Count > 0)
            {
                foreach (var field in _oldCustomerAttributes)
                {
                    // Each earlier field is marked as not filled from the database before it is
                    // saved again.
                    field.FilledFromDB = false;
                }

                repository.SaveCustomerOwnFields(_oldCustomerAttributes);
            }
        }
        catch // Fail silently
        {
        }
    }

    /// <summary>
    /// Each attribute becomes one parameter carrying the given customer key; a null list makes
    /// Select throw.
    /// </summary>
    private List<IKundenEigenesFeldAnpassenParam> ConvertToCustomerOwnFields(List<CustomerAttr> customerAttributes,
        int customerId) =>
        customerAttributes.Select(attribute => new KundenEigenesFeldAnpassenParam
        {
            kKunde = customerId,
            cKey = attribute.Key,
            cValue = attribute.Value
        }).ToList<IKundenEigenesFeldAnpassenParam>();
}
