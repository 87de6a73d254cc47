/*
 * Saves input order items as positions of an order, exposing the stored positions and a table from
 * each stored position to its input item, which has the same shape as the tables the delivery-note
 * and goods-issue savers take.
 */
namespace melveFen.Classes.Auftragsimport.Interfaces;

using melveFen.Classes.Auftragsimport.Models;

using System.Collections.Generic;

using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;

internal interface IOrderItemsSaver
{
    IReadOnlyList<cylatroAuftragposition> OrderItems { get; }
    
    IReadOnlyDictionary<cylatroAuftragposition, CustomerOrderItem> ItemTranslationTable { get; }

    void Save(List<CustomerOrderItem> orderItems, cylatroAuftrag order);

    void Rollback();
}
