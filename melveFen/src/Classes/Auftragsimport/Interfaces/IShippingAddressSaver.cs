/*
 * Saves the shipping address of an imported order for a customer and order and exposes it;
 * filledFromDb defaults to false and Rollback reverts the save.
 */
namespace melveFen.Classes.Auftragsimport.Interfaces;
using melveFen.Classes.Auftragsimport.Models;

using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;

internal interface IShippingAddressSaver : ISaver
{
    cylatroAuftragadresse ShippingAddress { get; }

    void Save(CustomerOrderShippingAddress inputShippingAddress, cylatroKunde customer, cylatroAuftrag order, bool filledFromDb = false);
    
    void Rollback();
}
