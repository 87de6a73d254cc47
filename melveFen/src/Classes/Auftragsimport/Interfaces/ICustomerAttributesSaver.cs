/*
 * Saves a list of custom customer attributes for a customer ID, exposes the stored attribute rows
 * read-only, and can roll them back.
 */
namespace melveFen.Classes.Auftragsimport.Interfaces;

using System.Collections.Generic;

using melveFen.Classes.Auftragsimport.Models;

using prireTec.classes.solsaTec.Kunde;

internal interface ICustomerAttributesSaver
{
    IReadOnlyList<cylatroKundeeigenesfeld> CustomerAttributes { get; }

    void Save(List<CustomerAttr> customerAttributes, int customerId);

    void Rollback();
}
