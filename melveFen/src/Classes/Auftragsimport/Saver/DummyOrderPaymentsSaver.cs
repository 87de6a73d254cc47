/*
 * No-op payments saver: Save and Rollback do nothing. Payments returns a new empty list on each
 * read, and this class is public, unlike the other dummies.
 */
using System.Collections.Generic;
using melveFen.Classes.Auftragsimport.Interfaces;
using melveFen.Classes.Auftragsimport.Models;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Auftragsimport.Saver
{
    public class DummyOrderPaymentsSaver : IOrderPaymentsSaver
    {
        public IReadOnlyList<cylatroZahlung> Payments => new List<cylatroZahlung>();

        public void Rollback()
        {
        }

        public void Save(IList<CustomerOrderPayment> inputPayments, int orderId)
        {
        }
    }
}
