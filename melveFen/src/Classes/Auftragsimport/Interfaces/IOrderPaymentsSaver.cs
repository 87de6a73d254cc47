/*
 * Saves the payments of an imported order by order ID, exposes the stored payment rows read-only,
 * and can roll them back.
 */
namespace melveFen.Classes.Auftragsimport.Interfaces;

using System.Collections.Generic;

using melveFen.Classes.Auftragsimport.Models;

using prireTec.classes.solsaTec;

internal interface IOrderPaymentsSaver
{
    IReadOnlyList<cylatroZahlung> Payments { get; }

    void Save(IList<CustomerOrderPayment> inputPayments, int orderId);

    void Rollback();
}
