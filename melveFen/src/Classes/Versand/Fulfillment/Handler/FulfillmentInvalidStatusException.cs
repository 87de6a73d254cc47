/*
 * Signals that an order's status forbids sending it to the provider.
 */
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Versand.Fulfillment.Handler;

internal class FulfillmentInvalidStatusException : FulfillmentException
{
    /// <summary>
    /// Takes no message, so the fixed German text is always used.
    /// </summary>
    public FulfillmentInvalidStatusException(cylatroFulfillmentauftrag auftrag)
        : base(auftrag, "Der Fulfillmentauftrag befindet sich in einem Status der keinen Versand an den Dienstleister erlaubt.")
    { }
}
