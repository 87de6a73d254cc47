using System.Collections.Generic;
using melveFen.Classes.Versand.Auslieferung.Warenlager;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Auslieferung;

namespace melveFen.Classes.Versand.Auslieferung
{
    /// <summary>
    /// Die Auslieferung gewählter Aufträge: ihre Positionen (<see cref="Bestellpositionen" />) und die Lager, aus denen sie
    /// geliefert werden. Jedes Lager ist ein Objekt, das alle Picklisten und Seriennummern der Auslieferung teilen.
    /// </summary>
    internal sealed class AuslieferungContext
    {
        private readonly Dictionary<int, AuslieferungWarenlagerBase> _warenlager = new Dictionary<int, AuslieferungWarenlagerBase>();

        public AuslieferungContext(IEnumerable<int> auftragIds)
        {
            Bestellpositionen = new AuslieferungBestellpositionen(auftragIds);
        }

        /// <summary>Die Aufträge mit ihren Positionen.</summary>
        public AuslieferungBestellpositionen Bestellpositionen { get; }

        /// <summary>Das Lager der Auslieferung mit dem Schlüssel; beim ersten Mal gelesen.</summary>
        public AuslieferungWarenlagerBase GetWarenlager(int kWarenlager)
        {
            if (!_warenlager.TryGetValue(kWarenlager, out var warenlager))
            {
                warenlager = new AuslieferungWarenlagerBase(new cylatroWarenlager(kWarenlager));
                _warenlager.Add(kWarenlager, warenlager);
            }

            return warenlager;
        }
    }
}
