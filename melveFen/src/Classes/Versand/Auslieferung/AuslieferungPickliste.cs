using melveFen.Classes.Versand.Auslieferung.Warenlager;

namespace melveFen.Classes.Versand.Auslieferung
{
    /// <summary>
    /// Eine Pickliste, auf der Positionen einer Auslieferung liegen, mit dem Lager, aus dem sie gepickt wird.
    /// </summary>
    internal class AuslieferungPickliste
    {
        public AuslieferungPickliste(int id, AuslieferungWarenlagerBase warenlager)
        {
            Id = id;
            Warenlager = warenlager;
        }

        /// <summary>Die Pickliste (kPickliste).</summary>
        public int Id { get; }

        public AuslieferungWarenlagerBase Warenlager { get; }
    }
}
