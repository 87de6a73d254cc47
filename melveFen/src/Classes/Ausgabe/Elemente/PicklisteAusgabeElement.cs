/*
 * Wraps pick list keys as an output element; each pick list is looked up from its key only when
 * the element asks for its records.
 */
using System.Collections.Generic;
using System.Linq;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Ausgabe.Elemente
{
    /// <summary>Pick lists, keyed by kPickliste, as an output element.</summary>
    public class PicklisteAusgabeElement : AusgabeVaterElementList<cylatroPickliste, int>
    {
        /// <summary>
        /// The sequence is copied into a new list once, so it is enumerated only here.
        /// </summary>
        public PicklisteAusgabeElement(IEnumerable<int> keys) : base(keys.ToList())
        {
        }

        public PicklisteAusgabeElement(int key) : base(key)
        {
        }

        public override string Name => "Pickliste";

        protected override int GetKey(cylatroPickliste oVorgang)
        {
            return oVorgang.kPickliste;
        }

        protected override IEnumerable<cylatroPickliste> GetVorgänge()
        {
            // Keys whose pick list cannot be read from the database are dropped instead of passed
            // on.
            return Keys.Select(kPickliste => new cylatroPickliste(kPickliste)).Where(pickliste => pickliste.FilledFromDB);
        }
    }
}
