/*
 * Supplier order reminders as an output element with a template-set type of their own. GetVorgänge
 * loads a reminder for each stored key, and GetKey maps a reminder back to its key.
 */
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Ausgabe.Vorlagensets;
using melveFen.Classes.Ausgabe.Elemente;
using prireTec.classes.solsaTec;

namespace CYLATRO.Ausgabe.Elemente
{
    /// <summary>Back-order reminders to suppliers, keyed by kLieferantenBestellungErinnerung, as an output element.</summary>
    public class LieferantenbestellungerinnerungAusgabeElement : AusgabeVaterElementList<cylatroLieferantenbestellungerinnerung, int>
    {
        /// <summary>
        /// Only a key list is accepted. ToList copies it, so later changes to the caller's sequence
        /// are not seen.
        /// </summary>
        public LieferantenbestellungerinnerungAusgabeElement(IEnumerable<int> keys) : base(keys.ToList())
        {
        }

        public override string Name => "Lieferantenbestellungerinnerung";

        /// <summary>Reminders print with the template sets of their own type.</summary>
        public override Vorlagensettyp Vorlagensettyp => Vorlagensettyp.Lieferantenbestellungerinnerung;

        protected override int GetKey(cylatroLieferantenbestellungerinnerung oVorgang)
        {
            return oVorgang.kLieferantenBestellungErinnerung;
        }

        protected override IEnumerable<cylatroLieferantenbestellungerinnerung> GetVorgänge()
        {
            // The query is deferred, so each enumeration loads again; reminders with FilledFromDB
            // false are left out.
            return Keys.Select(kErinnerung => new cylatroLieferantenbestellungerinnerung(kErinnerung)).Where(erinnerung => erinnerung.FilledFromDB);
        }
    }
}
