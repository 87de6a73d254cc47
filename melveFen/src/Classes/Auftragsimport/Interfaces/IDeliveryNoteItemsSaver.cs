/*
 * Creates delivery-note item rows for a delivery note from a table mapping stored order positions
 * to their input order items, exposes the created rows read-only, and can roll them back.
 */
namespace melveFen.Classes.Auftragsimport.Interfaces;

using melveFen.Classes.Auftragsimport.Models;

using System.Collections.Generic;

using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;

internal interface IDeliveryNoteItemsSaver
{
    IReadOnlyList<cylatroLieferscheinpos> DeliveryNoteItems { get; }

    void Save(IReadOnlyDictionary<cylatroAuftragposition, CustomerOrderItem> orderItemTranslationTable, cylatroLieferschein deliveryNote);

    void Rollback();
}
