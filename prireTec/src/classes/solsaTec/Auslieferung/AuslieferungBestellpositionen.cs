using System.Collections.Generic;
using System.Linq;
using prireTec.classes.solsaTec.Verkauf;

namespace prireTec.classes.solsaTec.Auslieferung
{
    /// <summary>
    /// Die Positionen der Aufträge einer Auslieferung (Verkauf.tAuftragPosition) mit ihren Aufträgen (Verkauf.tAuftrag); ein
    /// Auftrag, den es nicht gibt, fehlt.
    /// </summary>
    public class AuslieferungBestellpositionen
    {
        private readonly ILookup<int, cylatroAuftragposition> _positionen;

        public AuslieferungBestellpositionen(IEnumerable<int> auftragIds)
        {
            var ids = auftragIds.Distinct().ToList();
            var auftraege = cylatroAuftragList.FindByBestellung(ids);
            // In der Reihenfolge, in der die Aufträge gewählt wurden.
            Aufträge = ids.SelectMany(id => auftraege.Where(auftrag => auftrag.kAuftrag == id)).ToList();
            _positionen = Aufträge.SelectMany(auftrag => cylatroAuftragpositionList.FindByAuftrag(auftrag.kAuftrag)).ToLookup(position => position.kAuftrag);
        }

        /// <summary>Die Aufträge, in der Reihenfolge, in der sie gewählt wurden.</summary>
        public IReadOnlyList<cylatroAuftrag> Aufträge { get; }

        /// <summary>Die Positionen des Auftrags.</summary>
        public IEnumerable<cylatroAuftragposition> GetPositionen(int kBestellung) => _positionen[kBestellung];
    }
}
