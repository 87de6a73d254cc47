/*
 * Signals that the service provider rejected a fulfillment order.
 */
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Versand.Fulfillment.Handler;

internal class FulfillmentRejectedException : FulfillmentException
{
    /// <summary>
    /// Appends the given message to a fixed German prefix.
    /// </summary>
    public FulfillmentRejectedException(cylatroFulfillmentauftrag auftrag, string message)
        : base(auftrag, $"Der Auftrag wurde vom Dienstleister zurückgewiesen: {message}")
    { }
}
