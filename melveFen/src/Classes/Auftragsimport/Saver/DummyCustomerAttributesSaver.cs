/*
 * No-op customer attributes saver: Save and Rollback do nothing, and CustomerAttributes is null,
 * so callers must handle null rather than an empty list.
 */
using System.Collections.Generic;
using melveFen.Classes.Auftragsimport.Interfaces;
using melveFen.Classes.Auftragsimport.Models;
using prireTec.classes.solsaTec.Kunde;

namespace melveFen.Classes.Auftragsimport.Saver
{
    internal sealed class DummyCustomerAttributesSaver : ICustomerAttributesSaver
    {
        public IReadOnlyList<cylatroKundeeigenesfeld> CustomerAttributes => null;

        public void Rollback()
        {
        }

        public void Save(List<CustomerAttr> customerAttributes, int customerId)
        {
        }
    }
}
