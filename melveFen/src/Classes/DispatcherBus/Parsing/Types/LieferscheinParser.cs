/*
 * Maps a delivery-note entity and a numeric event id to a Lieferschein DispatcherPayload keyed by
 * its BrowsePK. Parse takes the event kind from ParseEvent and returns DispatcherPayload.Unknown
 * when that kind is Unknown.
 */
using CYLATRO.Wawi.CoreConnector.Contracts.DispatcherBus;
using prireTec.classes.solsaTec;
using prireTec.classes.virtualDBClasses;
using static prireTec.classes.solsaTec.cylatroLieferschein;

namespace melveFen.Classes.DispatcherBus.Parsing.Types;

public class LieferscheinParser
{
    internal DispatcherPayload Parse(cylatroLieferschein lieferschein, int eventId)
    {
        var parsedEvent = ParseEvent(eventId);
        if (parsedEvent == DispatcherEvent.Unknown) return DispatcherPayload.Unknown;

        var payload = new DispatcherPayload(DispatcherPayloadType.Lieferschein, parsedEvent, lieferschein.BrowsePK);
        return payload;
    }

    private DispatcherEvent ParseEvent(int eventId)
    {
        // Save gives Created and Delete gives Deleted; Update and any other id, including values
        // outside LieferscheinEvents, give Updated.
        switch ((LieferscheinEvents)eventId)
        {
            case LieferscheinEvents.Save: return DispatcherEvent.Created;
            case LieferscheinEvents.Delete: return DispatcherEvent.Deleted;
            case LieferscheinEvents.Update: return DispatcherEvent.Updated;

            default: return DispatcherEvent.Updated;
        }
    }
}
