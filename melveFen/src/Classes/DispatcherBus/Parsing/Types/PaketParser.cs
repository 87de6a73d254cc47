/*
 * Maps a cylatroVersand entity and a numeric event id to a Paket DispatcherPayload keyed by its
 * BrowsePK. Parse takes the event kind from ParsePaketEvent and returns DispatcherPayload.Unknown
 * when that kind is Unknown.
 */
using CYLATRO.Wawi.CoreConnector.Contracts.DispatcherBus;
using prireTec.classes.solsaTec;
using prireTec.classes.virtualDBClasses;
using static prireTec.classes.solsaTec.cylatroVersand;

namespace melveFen.Classes.DispatcherBus.Parsing.Types;

internal class PaketParser
{
    internal DispatcherPayload Parse(cylatroVersand paket, int eventId)
    {
        var parsedEvent = ParsePaketEvent(eventId);
        if (parsedEvent == DispatcherEvent.Unknown) return DispatcherPayload.Unknown;

        var payload = new DispatcherPayload(DispatcherPayloadType.Paket, parsedEvent, paket.BrowsePK);
        return payload;
    }

    private DispatcherEvent ParsePaketEvent(int eventId)
    {
        // Saved gives Created; Updated, Cleared and any other id give Updated, so this parser
        // never yields Deleted.
        switch ((VersandEvents)eventId)
        {
            case VersandEvents.Saved: return DispatcherEvent.Created;
            case VersandEvents.Updated:
            case VersandEvents.Cleared: return DispatcherEvent.Updated;
            default: return DispatcherEvent.Updated;
        }
    }
}
