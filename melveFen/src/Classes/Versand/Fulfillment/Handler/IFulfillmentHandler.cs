/*
 * Lets a handler claim a fulfillment order through CanHandle and then send it.
 */
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Versand.Fulfillment.Handler;

internal interface IFulfillmentHandler
{
    bool CanHandle(cylatroFulfillmentauftrag auftrag);
    void Send(cylatroFulfillmentauftrag auftrag);
}
