using System.Collections.Generic;
using System.Linq;

namespace melveFen.Classes.Versand.Auslieferung.Auftrag
{
    /// <summary>
    /// Ein Auftrag einer Auslieferung mit seinen Positionen (<see cref="AuslieferungAuftragFactory" />).
    /// </summary>
    internal class AuslieferungAuftrag
    {
        public AuslieferungAuftrag(int bestellungId, IEnumerable<AuslieferungAuftragsposition> positionen)
        {
            BestellungId = bestellungId;
            Positionen = positionen.ToList();
            // Jede Komponente einer Stückliste kennt ihren Kopf.
            foreach (var position in Positionen.Where(item => item.IstStücklistenKind))
            {
                position.Parent = Positionen.FirstOrDefault(item => item.Id == position.StücklisteId);
            }
        }

        /// <summary>Der Auftrag (kBestellung, derselbe wie kAuftrag).</summary>
        public int BestellungId { get; }

        public IReadOnlyList<AuslieferungAuftragsposition> Positionen { get; }
    }
}
