/*
 * Address labels for suppliers: GetVorgänge turns each stored key into a supplier record, and
 * GetKey maps a record back to its key.
 */
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Ausgabe.Vorlagensets;
using melveFen.Classes.Ausgabe.Elemente;
using prireTec.classes.solsaTec;

namespace CYLATRO.Ausgabe.Elemente
{
    /// <summary>The address labels of suppliers, keyed by kLieferant, as an output element.</summary>
    public class AddressAusgabeElement : AusgabeVaterElementList<cylatroLieferant, int>
    {
        /// <summary>
        /// Private, so CreateBySupplierId is the only way in. ToList copies the keys, so later
        /// changes to the caller's sequence do not reach the element.
        /// </summary>
        private AddressAusgabeElement(IEnumerable<int> keys) : base(keys.ToList())
        {
        }

        /// <summary>The address labels of the suppliers with these keys.</summary>
        public static AddressAusgabeElement CreateBySupplierId(IEnumerable<int> kLieferanten)
        {
            return new AddressAusgabeElement(kLieferanten);
        }

        public override string Name => "Adressetikett";

        public override Vorlagensettyp Vorlagensettyp => Vorlagensettyp.Adressetikett;

        protected override int GetKey(cylatroLieferant oVorgang)
        {
            return oVorgang.kLieferant;
        }

        protected override IEnumerable<cylatroLieferant> GetVorgänge()
        {
            // The query is deferred, so every enumeration loads the records again; records whose
            // FilledFromDB is false are left out.
            return Keys.Select(kLieferant => new cylatroLieferant(kLieferant)).Where(oLieferant => oLieferant.FilledFromDB);
        }
    }
}
