using System.Collections.Generic;
using System.Linq;
using CYLATRO.Ausgabe.Vorlagensets;
using prireTec.classes.virtualDBClasses;

namespace melveFen.Classes.Ausgabe.Elemente
{
    /// <summary>
    /// The details of customers (tKunde), keyed by kKunde, as an output element: the information about the data kept on
    /// each customer that the privacy information print (<see cref="KundenObfuskieren.DGSVO"/>) puts out.
    /// </summary>
    public class KundendetailsAusgabeElement : AusgabeVaterElementList<cylatroKundendetails, int>
    {
        public KundendetailsAusgabeElement(IList<int> kunden) : base(kunden)
        {
        }

        public override string Name => "Kundendetails";

        public override Vorlagensettyp Vorlagensettyp => Vorlagensettyp.Kundendetails;

        protected override int GetKey(cylatroKundendetails oVorgang)
        {
            return oVorgang.kKunde;
        }

        protected override IEnumerable<cylatroKundendetails> GetVorgänge()
        {
            return Keys.Select(kKunde => new cylatroKundendetails(kKunde)).Where(oKunde => oKunde.FilledFromDB);
        }
    }
}
