/*
 * Wraps a list of storage bins as an output element for the Lagerplatzetikett template sets. The
 * base class keeps the given bins and takes kWarenLagerPlatz from each as its key.
 */
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Ausgabe.Vorlagensets;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Ausgabe.Elemente
{
    /// <summary>Bin labels, keyed by kWarenLagerPlatz, as an output element.</summary>
    public class LagerplatzetikettAusgabeElement : AusgabeVaterElementList<cylatroWarenlagerplatz, int>
    {
        public LagerplatzetikettAusgabeElement(cylatroWarenlagerplatzList lPlaetze) : base(lPlaetze)
        {
        }

        public override string Name => "Lagerplatzetikett";

        public override Vorlagensettyp Vorlagensettyp => Vorlagensettyp.Lagerplatzetikett;

        protected override int GetKey(cylatroWarenlagerplatz oVorgang)
        {
            return oVorgang.kWarenLagerPlatz;
        }

        protected override IEnumerable<cylatroWarenlagerplatz> GetVorgänge()
        {
            // Rereads each bin by its key and leaves out those that FilledFromDB reports as not
            // loaded.
            return Keys.Select(kPlatz => new cylatroWarenlagerplatz(kPlatz)).Where(oPlatz => oPlatz.FilledFromDB);
        }
    }
}
