/*
 * Maps a cylatroGutschrift entity and a numeric event id to a DispatcherPayload of type
 * Rechnungskorrektur keyed by its BrowsePK. Parse takes the event kind from ParseEvent and returns
 * DispatcherPayload.Unknown when that kind is Unknown.
 */
using CYLATRO.Wawi.CoreConnector.Contracts.DispatcherBus;
using prireTec.classes.solsaTec;
using prireTec.classes.virtualDBClasses;
using static prireTec.classes.solsaTec.cylatroGutschrift;

namespace melveFen.Classes.DispatcherBus.Parsing.Types;

internal class RechnungskorrekturParser
{
    internal DispatcherPayload Parse(cylatroGutschrift rechnungskorrektur, int eventId)
    {
        var parsedEvent = ParseEvent(eventId);
        if (parsedEvent == DispatcherEvent.Unknown) return DispatcherPayload.Unknown;

        var payload = new DispatcherPayload(DispatcherPayloadType.Rechnungskorrektur, parsedEvent,
            rechnungskorrektur.BrowsePK);
        return payload;
    }

    private DispatcherEvent ParseEvent(int eventId)
    {
        // Save gives Created and Delete gives Deleted. Update, Updated and any unlisted id,
        // including values outside GutschriftEvents, all give Updated.
        switch ((GutschriftEvents)eventId)
        {
            case GutschriftEvents.Save: return DispatcherEvent.Created;
            case GutschriftEvents.Update:
            case GutschriftEvents.Updated: return DispatcherEvent.Updated;
            case GutschriftEvents.Delete: return DispatcherEvent.Deleted;

            default: return DispatcherEvent.Updated;
        }
    }
}
