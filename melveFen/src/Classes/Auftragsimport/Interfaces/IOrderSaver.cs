/*
 * Top-level saver for one imported customer order, exposing the stored order, bill and delivery
 * note; its Rollback takes a reason string, unlike the other savers.
 */
namespace melveFen.Classes.Auftragsimport.Interfaces;

using melveFen.Classes.Auftragsimport.Models;

using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Rechnung;
using prireTec.classes.solsaTec.Verkauf;

internal interface IOrderSaver : ISaver
{
    cylatroAuftrag Order { get; }

    cylatroRechnung Bill { get; }

    cylatroLieferschein DeliveryNote { get; }

    void Save(CustomerOrder order);

    void Rollback(string reason);
}
