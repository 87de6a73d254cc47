/*
 * Saves payment details as account data for a customer ID, exposes the stored record, and can roll
 * it back.
 */
namespace melveFen.Classes.Auftragsimport.Interfaces;
using melveFen.Classes.Auftragsimport.Models;

using prireTec.classes.solsaTec;

internal interface ICustomerPaymentInfoSaver
{
    cylatroKontodaten PaymentInfo { get; }

    void Save(PaymentInfo inputPaymentInfo, int customerId);

    void Rollback();
}
