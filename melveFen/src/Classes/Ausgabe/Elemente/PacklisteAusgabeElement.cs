using System.Collections.Generic;
using System.Linq;
using CYLATRO.Ausgabe.Vorlagensets;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Ausgabe.Elemente
{
    /// <summary>The packing lists of orders, keyed by kBestellung, as an output element (the delivery note window prints them after a note).</summary>
    public class PacklisteAusgabeElement : AusgabeVaterElementList<cylatroBestellung, int>
    {
        public PacklisteAusgabeElement(IList<int> keys) : base(keys)
        {
        }

        public override string Name => "Packliste";

        public override Vorlagensettyp Vorlagensettyp => Vorlagensettyp.Packliste;

        protected override int GetKey(cylatroBestellung oVorgang)
        {
            return oVorgang.kBestellung;
        }

        protected override IEnumerable<cylatroBestellung> GetVorgänge()
        {
            return Keys.Select(kBestellung => new cylatroBestellung(kBestellung)).Where(bestellung => bestellung.FilledFromDB);
        }
    }
}
