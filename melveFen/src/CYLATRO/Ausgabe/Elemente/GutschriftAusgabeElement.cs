/*
 * Credit notes as an output element, built from one key or a list of keys. GetVorgänge loads a
 * record for each key, and GetKey maps a record back to its key.
 */
using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.Ausgabe.Elemente;
using prireTec.classes.solsaTec;

namespace CYLATRO.Ausgabe.Elemente
{
    /// <summary>Credit notes (invoice corrections), keyed by kGutschrift, as an output element.</summary>
    public class GutschriftAusgabeElement : AusgabeVaterElementList<cylatroGutschrift, int>
    {
        public GutschriftAusgabeElement(IEnumerable<int> keys) : base(keys.ToList())
        {
        }

        public GutschriftAusgabeElement(int key) : base(key)
        {
        }

        public override string Name => "Rechnungskorrektur";

        protected override int GetKey(cylatroGutschrift oVorgang)
        {
            return oVorgang.kGutschrift;
        }

        protected override IEnumerable<cylatroGutschrift> GetVorgänge()
        {
            // The query is deferred, so each enumeration loads the records again. For keys 4 and
            // 9, where 9's record has FilledFromDB false, only 4's credit note comes out.
            return Keys.Select(kGutschrift => new cylatroGutschrift(kGutschrift)).Where(gutschrift => gutschrift.FilledFromDB);
        }
    }
}
