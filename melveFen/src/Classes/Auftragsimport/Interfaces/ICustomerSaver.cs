/*
 * Saves an imported customer together with its payment info, exposes the resulting customer
 * record, and can roll it back.
 */
namespace melveFen.Classes.Auftragsimport.Interfaces;

using melveFen.Classes.Auftragsimport.Models;

using prireTec.classes.solsaTec;

internal interface ICustomerSaver : ISaver
{
    cylatroKunde Customer { get; }

    void Save(Customer customer, PaymentInfo paymentInfo);

    void Rollback();
}
