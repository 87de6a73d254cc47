/*
 * Turns an order entity and a numeric event id into a DispatcherPayload of type Auftrag, keyed by
 * the entity's BrowsePK. Parse first maps the id through ParseAuftragEvent and returns
 * DispatcherPayload.Unknown instead if the mapped event is Unknown.
 */
using CYLATRO.Wawi.CoreConnector.Contracts.DispatcherBus;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;
using prireTec.classes.virtualDBClasses;
using static prireTec.classes.virtualDBClasses.DispatchableAuftrag;

namespace melveFen.Classes.DispatcherBus.Parsing.Types;

internal class AuftragParser
{
    internal DispatcherPayload Parse(cylatroAuftrag auftrag, int eventId)
    {
        var parsedEvent = ParseAuftragEvent(eventId);
        if (parsedEvent == DispatcherEvent.Unknown) return DispatcherPayload.Unknown;

        var payload = new DispatcherPayload(DispatcherPayloadType.Auftrag, parsedEvent, auftrag.BrowsePK);
        return payload;
    }

    private DispatcherEvent ParseAuftragEvent(int eventId)
    {
        // The int is cast to AuftragEvents without a range check, so an id that matches no member
        // lands in default. No id yields Deleted here, and Storniert counts as Updated.
        switch ((AuftragEvents)eventId)
        {
            case AuftragEvents.Gutgeschrieben:
            case AuftragEvents.AuftragEreicht:
                return DispatcherEvent.Created;

            case AuftragEvents.Noreset:
            case AuftragEvents.Zugestellt:
            case AuftragEvents.Cleared:
            case AuftragEvents.Storniert:
            case AuftragEvents.NichtGutgeschrieben:
            case AuftragEvents.Enderledigt:
            case AuftragEvents.Nokill:
            case AuftragEvents.Auszahlungausgelöst:
                return DispatcherEvent.Updated;

            case AuftragEvents.Neu:
                return DispatcherEvent.Created;

            default:
                return DispatcherEvent.Updated;
        }
    }
}
