using System.Collections.Generic;
using System.Linq;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Ausgabe.Elemente
{
    /// <summary>Invoices, keyed by kRechnung, as an output element.</summary>
    public class RechnungAusgabeElement : AusgabeVaterElementList<cylatroRechnung, int>
    {
        public RechnungAusgabeElement(IEnumerable<int> keys) : base(keys.ToList())
        {
        }

        public RechnungAusgabeElement(int key) : base(key)
        {
        }

        public RechnungAusgabeElement(IList<cylatroRechnung> elemente) : base(elemente)
        {
        }

        public RechnungAusgabeElement(cylatroRechnung element) : base(element)
        {
        }

        /// <summary>The invoice as its element; it is handed in, so nothing of it is read through the connection.</summary>
        public RechnungAusgabeElement(cylatroRechnung element, CYLATRO.Database.IDatabaseConnection connection) : base(element)
        {
        }

        public override string Name => "Rechnung";

        protected override int GetKey(cylatroRechnung oVorgang)
        {
            return oVorgang.kRechnung;
        }

        protected override IEnumerable<cylatroRechnung> GetVorgänge()
        {
            return Keys.Select(kRechnung => new cylatroRechnung(kRechnung)).Where(rechnung => rechnung.FilledFromDB);
        }
    }
}
