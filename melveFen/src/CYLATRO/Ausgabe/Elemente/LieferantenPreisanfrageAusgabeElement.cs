using System.Collections.Generic;
using System.Linq;
using CYLATRO.Ausgabe.Vorlagensets;
using melveFen.Classes.Ausgabe.Elemente;
using prireTec.classes.solsaTec;

namespace CYLATRO.Ausgabe.Elemente
{
    /// <summary>Price requests to suppliers (supplier orders not yet ordered), keyed by kLieferantenBestellung, as an output element.</summary>
    public class LieferantenPreisanfrageAusgabeElement : AusgabeVaterElementList<cylatroLieferantenbestellung, int>
    {
        public LieferantenPreisanfrageAusgabeElement(IEnumerable<int> keys) : base(keys.ToList())
        {
        }

        public LieferantenPreisanfrageAusgabeElement(int key) : base(key)
        {
        }

        public override string Name => "Lieferantenpreisanfrage";

        /// <summary>Price requests have template sets of their own, apart from the orders'.</summary>
        public override Vorlagensettyp Vorlagensettyp => Vorlagensettyp.Lieferantenpreisanfrage;

        protected override int GetKey(cylatroLieferantenbestellung oVorgang)
        {
            return oVorgang.kLieferantenBestellung;
        }

        protected override IEnumerable<cylatroLieferantenbestellung> GetVorgänge()
        {
            return Keys.Select(kLieferantenBestellung => new cylatroLieferantenbestellung(kLieferantenBestellung)).Where(anfrage => anfrage.FilledFromDB);
        }
    }
}
