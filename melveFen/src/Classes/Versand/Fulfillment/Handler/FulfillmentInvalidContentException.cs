/*
 * Signals invalid content in a fulfillment order.
 */
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Versand.Fulfillment.Handler;

internal class FulfillmentInvalidContentException : FulfillmentException
{
    /// <summary>
    /// Passes the message to the base unchanged, with no prefix.
    /// </summary>
    public FulfillmentInvalidContentException(cylatroFulfillmentauftrag auftrag, string message)
        : base(auftrag, message)
    { }
}
