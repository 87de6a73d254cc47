/*
 * Wraps a single put-away list as an output element for the Einlagerungsliste template sets, keyed
 * by its long session id.
 */
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Ausgabe.Vorlagensets;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Ausgabe.Elemente
{
    /// <summary>The put-away list of a goods-in session, keyed by kSessionID, as an output element.</summary>
    public class EinlagerungslisteAusgabeElement : AusgabeVaterElementList<cylatroEinlagerungsliste, long>
    {
        public EinlagerungslisteAusgabeElement(cylatroEinlagerungsliste oListe) : base(oListe)
        {
        }

        public override string Name => "Einlagerungsliste";

        public override Vorlagensettyp Vorlagensettyp => Vorlagensettyp.Einlagerungsliste;

        protected override long GetKey(cylatroEinlagerungsliste oVorgang)
        {
            return oVorgang.kSessionID;
        }

        protected override IEnumerable<cylatroEinlagerungsliste> GetVorgänge()
        {
            // There is no FilledFromDB filter here, so every session key yields one list object.
            return Keys.Select(kSessionID => new cylatroEinlagerungsliste(kSessionID));
        }
    }
}
