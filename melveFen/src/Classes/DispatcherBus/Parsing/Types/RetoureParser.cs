/*
 * Maps a cylatroRmretoure entity and a numeric event id to a Retoure DispatcherPayload keyed by
 * its BrowsePK. Parse takes the event kind from ParseEvent and returns DispatcherPayload.Unknown
 * when that kind is Unknown.
 */
using CYLATRO.Wawi.CoreConnector.Contracts.DispatcherBus;
using prireTec.classes.solsaTec;
using prireTec.classes.virtualDBClasses;
using static prireTec.classes.solsaTec.cylatroRmretoure;

namespace melveFen.Classes.DispatcherBus.Parsing.Types;

internal class RetoureParser
{
    internal DispatcherPayload Parse(cylatroRmretoure retoure, int eventId)
    {
        var parsedEvent = ParseEvent(eventId);
        if (parsedEvent == DispatcherEvent.Unknown) return DispatcherPayload.Unknown;

        var payload = new DispatcherPayload(DispatcherPayloadType.Retoure, parsedEvent, retoure.BrowsePK);
        return payload;
    }

    private DispatcherEvent ParseEvent(int eventId)
    {
        // Save gives Created and Delete gives Deleted; Update and any other id give Updated.
        switch ((RetoureEvents)eventId)
        {
            case RetoureEvents.Save: return DispatcherEvent.Created;
            case RetoureEvents.Delete: return DispatcherEvent.Deleted;
            case RetoureEvents.Update: return DispatcherEvent.Updated;

            default: return DispatcherEvent.Updated;
        }
    }
}
