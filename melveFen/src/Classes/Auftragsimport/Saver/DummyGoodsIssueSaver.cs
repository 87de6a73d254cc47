/*
 * No-op goods issue saver: Save and Rollback do nothing, and GoodsIssues is null rather than
 * empty, so callers reading it must check for null.
 */
using System.Collections.Generic;
using melveFen.Classes.Auftragsimport.Interfaces;
using melveFen.Classes.Auftragsimport.Models;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;

namespace melveFen.Classes.Auftragsimport.Saver
{
    internal sealed class DummyGoodsIssueSaver : IGoodsIssueSaver
    {
        public IReadOnlyList<cylatroWarenlagerausgang> GoodsIssues => null;

        public void Rollback()
        {
        }

        public void Save(IReadOnlyDictionary<cylatroAuftragposition, CustomerOrderItem> orderItemTranslationTable,
                         List<cylatroLieferscheinpos> deliveryNoteItems)
        {
        }
    }
}
