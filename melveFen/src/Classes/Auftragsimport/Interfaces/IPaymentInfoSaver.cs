/*
 * Saves order-level payment info for an order, exposes the stored record, and can roll it back.
 */
namespace melveFen.Classes.Auftragsimport.Interfaces;

using melveFen.Classes.Auftragsimport.Models;

using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;

internal interface IPaymentInfoSaver
{
    cylatroAuftragzahlungsinfo PaymentInfo { get; }

    void Save(PaymentInfo inputPaymentInfo, cylatroAuftrag order);

    void Rollback();
}
