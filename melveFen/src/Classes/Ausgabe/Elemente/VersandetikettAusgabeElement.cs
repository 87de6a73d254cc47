using System.Collections.Generic;
using System.Linq;
using CYLATRO.Ausgabe.Vorlagensets;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Ausgabe.Elemente
{
    /// <summary>The shipping labels of orders, keyed by kBestellung, as an output element: one label an order.</summary>
    public class VersandetikettAusgabeElement : AusgabeVaterElementList<cylatroBestellung, int>
    {
        private VersandetikettAusgabeElement(IList<int> keys) : base(keys)
        {
        }

        /// <summary>The labels of the orders whose delivery notes the shipments carry.</summary>
        public static VersandetikettAusgabeElement CreateFromVersand(cylatroVersandList lVersand)
        {
            return CreateFromLieferschein(lVersand.Select(versand => new cylatroLieferschein(versand.kLieferschein).kBestellung).Where(kBestellung => kBestellung > 0));
        }

        /// <summary>The labels of the orders of the delivery notes.</summary>
        public static VersandetikettAusgabeElement CreateFromLieferschein(IEnumerable<int> kBestellungen)
        {
            return new VersandetikettAusgabeElement(kBestellungen.Distinct().ToList());
        }

        public override string Name => "Versandetikett";

        public override Vorlagensettyp Vorlagensettyp => Vorlagensettyp.Versandetikett;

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
