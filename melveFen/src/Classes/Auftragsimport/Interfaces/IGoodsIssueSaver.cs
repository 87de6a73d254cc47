/*
 * Records goods issues from the order-position-to-input-item table and the delivery-note items,
 * exposes the stored goods-issue rows read-only, and can roll them back.
 */
namespace melveFen.Classes.Auftragsimport.Interfaces;

using melveFen.Classes.Auftragsimport.Models;

using System.Collections.Generic;

using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;

internal interface IGoodsIssueSaver
{
    IReadOnlyList<cylatroWarenlagerausgang> GoodsIssues { get; }

    void Save(IReadOnlyDictionary<cylatroAuftragposition, CustomerOrderItem> orderItemTranslationTable,
        List<cylatroLieferscheinpos> deliveryNoteItems);

    void Rollback();
}
