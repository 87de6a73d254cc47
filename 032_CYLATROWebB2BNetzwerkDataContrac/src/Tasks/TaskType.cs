using System.ComponentModel;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Tasks
{
    /// <summary>
    /// Values are explicit and may be stored or exchanged; never renumber or reuse a value. The
    /// Description text is the German display label.
    /// </summary>
    public enum TaskType
    {
        [Description("Lieferant und Kunde anlegen")]
        Authorisation = 1,

        [Description("CYLATRO-Fulfillment-Lager anlegen")]
        SendWarehouse = 2,

        [Description("Bestände aktualisieren")]
        StockUpdate = 3,

        [Description("Lieferantenbestellung anlegen")]
        Inbound = 4,

        [Description("Bestellung anlegen")]
        Outbound = 5,

        [Description("Versanddaten importieren")]
        DeliveryNote = 6,

        [Description("Nachricht empfangen")]
        Message = 7,

        [Description("Artikel anlegen")]
        Products = 8,

        [Description("Bestellung stornieren (Händler)")]
        OutboundCanceled = 9,

        [Description("Bestellung stornieren (Fulfillment-Dienstleister)")]
        OutboundCanceledByFulfiller = 10,

        /// <summary>
        /// Append new task kinds after the highest value, here 11.
        /// </summary>
        [Description("Bestände abgleichen")]
        StockAdjustment = 11
    }
}
