using prireTec.classes.solsaTec;

namespace melveFen.Classes.Versand.Auslieferung.Warenlager
{
    /// <summary>
    /// Ein Lager, aus dem eine Auslieferung oder das Picken Bestand nimmt (<see cref="AuslieferungWarenlagerFactory" />).
    /// </summary>
    public class AuslieferungWarenlagerBase
    {
        public AuslieferungWarenlagerBase(cylatroWarenlager warenlager)
        {
            Warenlager = warenlager;
        }

        /// <summary>Der Datensatz des Lagers.</summary>
        public cylatroWarenlager Warenlager { get; }

        public int WarenlagerId => Warenlager.kWarenLager;

        /// <summary>Der Schlüssel des Lagers.</summary>
        public AuslieferungWarenlagerId Id => new AuslieferungWarenlagerId(WarenlagerId);
    }
}
