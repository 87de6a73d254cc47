/*
 * Maps a customer entity and a numeric event id to a Kunde DispatcherPayload keyed by its
 * BrowsePK. Parse takes the event kind from ParseEvent and returns DispatcherPayload.Unknown when
 * that kind is Unknown.
 */
using CYLATRO.Wawi.CoreConnector.Contracts.DispatcherBus;
using prireTec.classes.solsaTec;
using prireTec.classes.virtualDBClasses;
using static prireTec.classes.virtualDBClasses.cylatroKundendetails;

namespace melveFen.Classes.DispatcherBus.Parsing.Types;

internal class KundeParser
{
    internal DispatcherPayload Parse(cylatroKunde kunde, int eventId)
    {
        var parsedEvent = ParseEvent(eventId);
        if (parsedEvent == DispatcherEvent.Unknown) return DispatcherPayload.Unknown;

        var payload = new DispatcherPayload(DispatcherPayloadType.Kunde, parsedEvent, kunde.BrowsePK);
        return payload;
    }

    /// <summary>
    /// Save yields Created and Delete yields Deleted; every other id, named or not, yields Updated.
    /// </summary>
    private DispatcherEvent ParseEvent(int eventId)
    {
        // The cast does not check that the id names a KundenEvents member, so such ids reach
        // default.
        switch ((KundenEvents)eventId)
        {
            case KundenEvents.Save: return DispatcherEvent.Created;
            case KundenEvents.Delete: return DispatcherEvent.Deleted;

            default: return DispatcherEvent.Updated;
        }
    }
}
