/*
 * Saves the billing address of an imported order for a customer and order and exposes the stored
 * address; filledFromDb defaults to false and Rollback reverts the save.
 */
namespace melveFen.Classes.Auftragsimport.Interfaces;

using melveFen.Classes.Auftragsimport.Models;

using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;

internal interface IBillingAddressSaver : ISaver
{
    cylatroAuftragadresse BillingAddress { get; }

    void Save(CustomerOrderBillingAddress inputBillingAddress, cylatroKunde customer, cylatroAuftrag order, bool filledFromDb = false);

    void Rollback();
}
