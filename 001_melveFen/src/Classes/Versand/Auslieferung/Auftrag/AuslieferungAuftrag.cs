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
        }

        /// <summary>Der Auftrag (kBestellung, derselbe wie kAuftrag).</summary>
        public int BestellungId { get; }

        public IReadOnlyList<AuslieferungAuftragsposition> Positionen { get; }
    }
}
