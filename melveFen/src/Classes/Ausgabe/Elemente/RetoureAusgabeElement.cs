/*
 * Wraps one return key as an output element tied to the return template set; records are built
 * from the key on demand.
 */
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Ausgabe.Vorlagensets;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Ausgabe.Elemente
{
    /// <summary>Returns, keyed by kRMRetoure, as an output element.</summary>
    public class RetoureAusgabeElement : AusgabeVaterElementList<cylatroRmretoure, int>
    {
        public RetoureAusgabeElement(int kRMRetoure) : base(kRMRetoure)
        {
        }

        public override string Name => "Retoure";

        public override Vorlagensettyp Vorlagensettyp => Vorlagensettyp.Retoure;

        /// <summary>
        /// The key read back from a record is the same kRMRetoure it was built from.
        /// </summary>
        protected override int GetKey(cylatroRmretoure oVorgang)
        {
            return oVorgang.kRMRetoure;
        }

        protected override IEnumerable<cylatroRmretoure> GetVorgänge()
        {
            // A return whose row is not found in the database yields no record at all.
            return Keys.Select(kRMRetoure => new cylatroRmretoure(kRMRetoure)).Where(oRetoure => oRetoure.FilledFromDB);
        }
    }
}
