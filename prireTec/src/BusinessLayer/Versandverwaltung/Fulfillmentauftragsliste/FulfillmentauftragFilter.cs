namespace prireTec.BusinessLayer.Versandverwaltung.Fulfillmentauftragsliste
{
    /// <summary>
    /// Der Filter der Fulfillmentauftragsliste: er grenzt nichts ein (keine Datei nennt ein Kriterium), die Liste zeigt alle
    /// Fulfillment-Aufträge.
    /// </summary>
    public class FulfillmentauftragFilter : FilterBase
    {
    }
}
