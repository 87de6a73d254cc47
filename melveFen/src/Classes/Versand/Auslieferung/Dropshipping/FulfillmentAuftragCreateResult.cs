/*
 * Holds the result of sending fulfillment orders: the orders whose preset-based send reported
 * DraderioVersendet, exposed as a read-only list.
 */
using melveFen.Classes.Marktplatzverwaltung.Amazon;
using prireTec.classes.solsaTec;
using System.Collections.Generic;

namespace melveFen.Classes.Versand.Auslieferung.Dropshipping;

public class FulfillmentAuftragCreateResult
{
    internal FulfillmentAuftragCreateResult(List<cylatroFulfillmentauftrag> sentToDraderio)
    {
        SentToDraderio = sentToDraderio;
    }

    public IReadOnlyList<cylatroFulfillmentauftrag> SentToDraderio { get; }
}
