using melveFen.Classes.Marktplatzverwaltung.Amazon;
using prireTec.classes.solsaTec;
using System.Collections.Generic;

namespace melveFen.Classes.Versand.Auslieferung.Dropshipping;

internal static class FulfillmentAuftragCreator
{
    /// <summary>
    /// Versendet die übergebenen Aufträge nach den bereits gesetzten Einstellungen zum Versand.
    /// </summary>
    /// <returns>Eine Liste mit All den Aufträge, die an Amazon versendet wurden.</returns>
    public static FulfillmentAuftragCreateResult Versenden(IEnumerable<cylatroFulfillmentauftrag> auftraege)
    {
        var versandResult = new List<cylatroFulfillmentauftrag>();
        // Each order is sent by its preset rule; only those reported as sent to the fulfillment
        // network go into the result, so the result may be shorter than the input or empty.
        foreach (var auftrag in auftraege)
        {
            var versandEinstellung = FulfillmentAuftraegeTools.SendLautVoreinstellung(auftrag);

            if (versandEinstellung.DraderioVersendet)
            {
                versandResult.Add(auftrag);
            }
        }

        return new FulfillmentAuftragCreateResult(versandResult);
    }

    /// <summary>
    /// Druckt die übergebenen Aufträge nach Versandabschluss.
    /// </summary>
    public static void DruckenNachVersandabschluss(IEnumerable<cylatroFulfillmentauftrag> auftraege)
    {
        // Prints each order in input order; call only after shipping is completed.
        foreach (var auftrag in auftraege)
        {
            FulfillmentAuftraegeTools.DruckenNachVersandabschluss(auftrag);
        }
    }
}
