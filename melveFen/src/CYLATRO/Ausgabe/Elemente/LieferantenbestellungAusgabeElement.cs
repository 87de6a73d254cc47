/*
 * Supplier orders as an output element, built from a list of keys, one key or an order object
 * already in hand. GetVorgänge loads an order for each stored key, and GetKey maps an order back
 * to its key.
 */
using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.Ausgabe.Elemente;
using prireTec.classes.solsaTec;

namespace CYLATRO.Ausgabe.Elemente
{
    /// <summary>Supplier orders, keyed by kLieferantenBestellung, as an output element.</summary>
    public class LieferantenbestellungAusgabeElement : AusgabeVaterElementList<cylatroLieferantenbestellung, int>
    {
        /// <summary>
        /// ToList copies the keys when the element is built.
        /// </summary>
        public LieferantenbestellungAusgabeElement(IEnumerable<int> keys) : base(keys.ToList())
        {
        }

        public LieferantenbestellungAusgabeElement(int key) : base(key)
        {
        }

        /// <summary>The supplier order just made (the drop shipping dialog prints it).</summary>
        public LieferantenbestellungAusgabeElement(cylatroLieferantenbestellung element) : base(element)
        {
        }

        public override string Name => "Lieferantenbestellung";

        protected override int GetKey(cylatroLieferantenbestellung oVorgang)
        {
            return oVorgang.kLieferantenBestellung;
        }

        protected override IEnumerable<cylatroLieferantenbestellung> GetVorgänge()
        {
            // The query is deferred, so each enumeration builds the orders anew. Orders with
            // FilledFromDB false are dropped, and where none loads, the sequence is empty.
            return Keys.Select(kLieferantenBestellung => new cylatroLieferantenbestellung(kLieferantenBestellung)).Where(bestellung => bestellung.FilledFromDB);
        }
    }
}
