/*
 * No-op customer saver: Save and Rollback do nothing, and Customer is always null, so no created
 * customer can be read.
 */
using melveFen.Classes.Auftragsimport.Interfaces;
using melveFen.Classes.Auftragsimport.Models;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Auftragsimport.Saver
{
    internal sealed class DummyCustomerSaver : ICustomerSaver
    {
        public cylatroKunde Customer => null;

        public void Save(Customer customer, PaymentInfo paymentInfo)
        {
        }

        public void Rollback()
        {
        }
    }
}
