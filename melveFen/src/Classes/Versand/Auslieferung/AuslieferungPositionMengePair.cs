using melveFen.Classes.Versand.Auslieferung.Auftrag;

namespace melveFen.Classes.Versand.Auslieferung
{
    /// <summary>
    /// Eine Auftragsposition der Auslieferung mit der Menge, die <see cref="AuslieferungAusliefernContext.NeuReservieren(System.Collections.Generic.IEnumerable{AuslieferungPositionMengePair}, System.Collections.Generic.IEnumerable{AuslieferungWarenlagerDetail})" />
    /// für sie reserviert (0: die Position wird nicht geliefert).
    /// </summary>
    internal class AuslieferungPositionMengePair
    {
        public AuslieferungPositionMengePair(AuslieferungAuftragsposition position, decimal menge)
        {
            Position = position;
            Menge = menge;
        }

        public AuslieferungAuftragsposition Position { get; }

        public decimal Menge { get; }
    }
}
