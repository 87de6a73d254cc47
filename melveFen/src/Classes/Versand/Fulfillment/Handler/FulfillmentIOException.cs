/*
 * Signals a failed transfer of a fulfillment order.
 */
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Versand.Fulfillment.Handler;

internal class FulfillmentIOException : FulfillmentException
{
    /// <summary>
    /// Appends the given message to a fixed German prefix.
    /// </summary>
    public FulfillmentIOException(cylatroFulfillmentauftrag auftrag, string message)
        : base(auftrag, $"Fehler bei der Übertragung an den Dienstleister: {message}")
    { }
}
