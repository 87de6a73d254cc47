using System.Collections.Generic;
using System.Linq;
using CYLATRO.Ausgabe.Vorlagensets;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Ausgabe.Elemente
{
    /// <summary>The warehouse packing list of several orders, keyed by kBestellung, as an output element: one list over all their positions.</summary>
    public class LagerpacklisteAusgabeElement : AusgabeVaterElementList<cylatroBestellung, int>
    {
        private LagerpacklisteAusgabeElement(IList<int> keys) : base(keys)
        {
        }

        /// <summary>The warehouse packing list of the orders of the delivery notes just made.</summary>
        public static LagerpacklisteAusgabeElement CreateFromLieferschein(IEnumerable<int> kBestellungen)
        {
            return new LagerpacklisteAusgabeElement(kBestellungen.Distinct().ToList());
        }

        public override string Name => "Lagerpackliste";

        public override Vorlagensettyp Vorlagensettyp => Vorlagensettyp.Lagerpackliste;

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
