/*
 * Maps an invoice entity and a numeric event id to a Rechnung DispatcherPayload keyed by its
 * BrowsePK. Parse takes the event kind from ParseRechnungEvent and returns
 * DispatcherPayload.Unknown when that kind is Unknown.
 */
using CYLATRO.Wawi.CoreConnector.Contracts.DispatcherBus;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Rechnung;
using prireTec.classes.virtualDBClasses;
using static prireTec.classes.solsaTec.Rechnung.cylatroRechnung;

namespace melveFen.Classes.DispatcherBus.Parsing.Types;

internal class RechnungParser
{
    internal DispatcherPayload Parse(cylatroRechnung rechnung, int eventId)
    {
        var parsedEvent = ParseRechnungEvent(eventId);
        if (parsedEvent == DispatcherEvent.Unknown) return DispatcherPayload.Unknown;

        var payload = new DispatcherPayload(DispatcherPayloadType.Rechnung, parsedEvent, rechnung.BrowsePK);
        return payload;
    }

    private DispatcherEvent ParseRechnungEvent(int eventId)
    {
        // Save gives Created and Delete gives Deleted. Update, Updated and any unlisted id,
        // including values outside RechnungEvents, all give Updated.
        switch ((RechnungEvents)eventId)
        {
            case RechnungEvents.Save: return DispatcherEvent.Created;
            case RechnungEvents.Update:
            case RechnungEvents.Updated: return DispatcherEvent.Updated;
            case RechnungEvents.Delete: return DispatcherEvent.Deleted;

            default: return DispatcherEvent.Updated;
        }
    }
}
