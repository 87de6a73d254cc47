/*
 * Wraps one or more fulfilment orders as an output element. Its template-set type comes from the
 * base class's lookup, which maps cylatroFulfillmentauftrag to Fulfillmentauftrag.
 */
using System.Collections.Generic;
using System.Linq;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Ausgabe.Elemente
{
    /// <summary>Fulfilment orders, keyed by kFulfillmentAuftrag, as an output element (printed, faxed or mailed to their provider).</summary>
    public class FulfillmentauftragAusgabeElement : AusgabeVaterElementList<cylatroFulfillmentauftrag, int>
    {
        public FulfillmentauftragAusgabeElement(IList<cylatroFulfillmentauftrag> elemente) : base(elemente)
        {
        }

        public FulfillmentauftragAusgabeElement(cylatroFulfillmentauftrag element) : base(element)
        {
        }

        public override string Name => "Fulfillmentauftrag";

        protected override int GetKey(cylatroFulfillmentauftrag oVorgang)
        {
            return oVorgang.kFulfillmentAuftrag;
        }

        protected override IEnumerable<cylatroFulfillmentauftrag> GetVorgänge()
        {
            // Rereads each order by its key and drops those not loaded from the database. For
            // example, two keys with one missing order give one object.
            return Keys.Select(kFulfillmentAuftrag => new cylatroFulfillmentauftrag(kFulfillmentAuftrag)).Where(auftrag => auftrag.FilledFromDB);
        }
    }
}
