using System;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Versand.Fulfillment.Handler;

/// <summary>
/// A fulfilment order that a handler could not send to its provider, with the reason the user is shown (in no file of the
/// first commit; written from its four subclasses).
/// </summary>
internal abstract class FulfillmentException : Exception
{
    protected FulfillmentException(cylatroFulfillmentauftrag auftrag, string message)
        : base(message)
    {
        Auftrag = auftrag;
    }

    /// <summary>The order that was not sent.</summary>
    public cylatroFulfillmentauftrag Auftrag { get; }
}
