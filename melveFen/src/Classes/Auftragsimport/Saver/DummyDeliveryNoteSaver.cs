/*
 * No-op delivery note saver: Save and Rollback do nothing and DeliveryNote is null, so callers
 * must handle a missing note.
 */
using System.Collections.Generic;
using melveFen.Classes.Auftragsimport.Interfaces;
using melveFen.Classes.Auftragsimport.Models;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;

namespace melveFen.Classes.Auftragsimport.Saver
{
    internal sealed class DummyDeliveryNoteSaver : IDeliveryNoteSaver
    {
        public cylatroLieferschein DeliveryNote => null;
        /// <summary>
        /// Returns a new empty list on each read, unlike DeliveryNote, which is null.
        /// </summary>
        public IReadOnlyList<cylatroLieferscheinpos> DeliveryNoteItems => new List<cylatroLieferscheinpos>();

        public void Rollback()
        {
        }

        public void Save(cylatroAuftrag order,
                         IReadOnlyDictionary<cylatroAuftragposition, CustomerOrderItem> orderItemTranslationTable)
        {
        }
    }
}
