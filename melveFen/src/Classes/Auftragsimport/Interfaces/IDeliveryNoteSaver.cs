/*
 * Saves a delivery note for an order, using the table from stored order positions to input items,
 * exposes the note and its items, and can roll them back.
 */
namespace melveFen.Classes.Auftragsimport.Interfaces;

using melveFen.Classes.Auftragsimport.Models;

using System.Collections.Generic;

using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;

internal interface IDeliveryNoteSaver
{
    cylatroLieferschein DeliveryNote { get; }

    IReadOnlyList<cylatroLieferscheinpos> DeliveryNoteItems { get; }

    void Save(cylatroAuftrag order, IReadOnlyDictionary<cylatroAuftragposition, CustomerOrderItem> orderItemTranslationTable);

    void Rollback();
}
