/*
 * Lists the kinds of task as an enum with fixed integer values, each member carrying a
 * System.ComponentModel Description attribute that holds its display label.
 */
using System.ComponentModel;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Tasks
{
    /// <summary>
    /// Values are explicit and may be stored or exchanged; never renumber or reuse a value. The
    /// Description text is the German display label.
    /// </summary>
    public enum TaskType
    {
        /// <summary>
        /// Numbering starts at 1, so default(TaskType), which is 0, matches no member. The label
        /// covers creating both supplier and customer, though the name mentions only the supplier.
        /// </summary>
        [Description("Lieferant und Kunde anlegen")]
        NewFulfillmentSupplier = 1,

        [Description("CYLATRO-Fulfillment-Lager anlegen")]
        NewWarehouse = 2,

        [Description("Bestände aktualisieren")]
        StockUpdate = 3,

        [Description("Lieferantenbestellung anlegen")]
        InboundCreated = 4,

        [Description("Bestellung anlegen")]
        FulfillmentWorkOrder = 5,

        [Description("Versanddaten importieren")]
        DraderioDeliveryNotification = 6,

        [Description("Nachricht empfangen")]
        DraderioMessage = 7,

        [Description("Artikel anlegen")]
        Products = 8,

        [Description("Bestellung stornieren (Händler)")]
        DraderioCancelOrderByMerchant = 9,

        /// <summary>
        /// Differs from value 9 only in who cancels: the merchant there, the fulfillment provider
        /// here.
        /// </summary>
        [Description("Bestellung stornieren (Fulfillment-Dienstleister)")]
        DraderioCancelOrderByFulfiller = 10,

        [Description("Bestände abgleichen")]
        MerchantStockAdjustment = 11,

        [Description("Artikel abrufen")]
        FulfillmentProductDetail = 12,

        [Description("Bestellung senden")]
        FulfillmentSendOrder = 13,

        [Description("Lieferscheine senden")]
        FulfillmentSendDeliveryNote = 14,

        [Description("Bestellung stornieren")]
        FulfillmentCancelOrder = 15,

        /// <summary>
        /// Per its label, this cancels by order number, unlike value 15.
        /// </summary>
        [Description("Bestellung über die Nummer stornieren")]
        FulfillmentCancelOrderNumber = 16,

        [Description("Lager senden")]
        FulfillmentSendWarehouse = 17,

        [Description("Lieferantenbestellungen senden")]
        FulfillmentSendSupplierOrder = 18,

        [Description("Bestände senden")]
        FulfillmentSendStockUpdate = 19,

        /// <summary>
        /// Its label limits this stock reconciliation to one supplier at a time, unlike value 19,
        /// which only sends stock levels.
        /// </summary>
        [Description("Bestandsabgleich je Lieferant senden")]
        FulfillmentSendFullStockUpdatePerSupplier = 20,

        /// <summary>
        /// Its label speaks of removing a supplier's approval.
        /// </summary>
        [Description("Lieferantenfreigabe entfernen")]
        RemoveSupplierAuthorisation = 21,

        /// <summary>
        /// Append new task kinds after the highest value, here 22.
        /// </summary>
        [Description("Ausgang bestätigen")]
        ConfirmOutbound = 22
    }
}
