using System.Collections.Generic;
using System.Linq;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Ausgabe.Elemente
{
    /// <summary>Orders, keyed by kBestellung, as an output element.</summary>
    public class AuftragAusgabeElement : AusgabeVaterElementList<cylatroBestellung, int>
    {
        public AuftragAusgabeElement(IEnumerable<int> keys) : base(keys.ToList())
        {
        }

        public AuftragAusgabeElement(int key) : base(key)
        {
        }

        public AuftragAusgabeElement(cylatroBestellung element) : base(element)
        {
        }

        /// <summary>The order with the key, as the order import prints it; the orders are read through the record layer.</summary>
        public AuftragAusgabeElement(int key, CYLATRO.Database.IDatabaseConnection connection) : this(key)
        {
        }

        public override string Name => "Auftrag";

        protected override int GetKey(cylatroBestellung oVorgang)
        {
            return oVorgang.kBestellung;
        }

        protected override IEnumerable<cylatroBestellung> GetVorgänge()
        {
            return Keys.Select(kBestellung => new cylatroBestellung(kBestellung)).Where(auftrag => auftrag.FilledFromDB);
        }
    }
}
