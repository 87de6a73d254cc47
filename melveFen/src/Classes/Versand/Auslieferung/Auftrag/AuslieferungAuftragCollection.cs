/*
 * Builds a bindable list of delivery orders, one for each order in the context's order positions,
 * and makes each one through the shared factory from the context and that order's key.
 */
using System.Collections.Generic;
using System.Linq;
using prireTec.Collections;
using prireTec.classes.solsaTec.Auslieferung;

namespace melveFen.Classes.Versand.Auslieferung.Auftrag;

internal class AuslieferungAuftragCollection : BindingCollection<AuslieferungAuftrag>
{
    public AuslieferungAuftragCollection(AuslieferungContext context) : base(Create(context))
    {
        
    }

    private static IList<AuslieferungAuftrag> Create(AuslieferungContext context)
    {
        // The result keeps the order of Aufträge and is fixed when the collection is constructed;
        // an order listed twice yields two entries.
        return context.Bestellpositionen.Aufträge.Select(bestellung => AuslieferungAuftragFactory.Instance.Create(context, bestellung.kBestellung)).ToList();
    }
}
