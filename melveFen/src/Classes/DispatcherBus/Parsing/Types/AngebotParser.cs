/*
 * Maps an offer change to a DispatcherPayload of type Angebot, with the offer's BrowsePK as
 * identity key and its event id translated into a DispatcherEvent.
 */
using prireTec.classes.solsaTec.Verkauf;
using prireTec.classes.virtualDBClasses;
using CYLATRO.Wawi.CoreConnector.Contracts.DispatcherBus;

namespace melveFen.Classes.DispatcherBus.Parsing.Types;

internal class AngebotParser
{
    internal DispatcherPayload Parse(DispatchableAngebot angebot, int eventId)
    {
        var @event = ParseAngebotEvent(eventId);
        if (@event == DispatcherEvent.Unknown)
        {
            return DispatcherPayload.Unknown;
        }

        return new DispatcherPayload(DispatcherPayloadType.Angebot, @event, angebot.BrowsePK);
    }

    /// <summary>
    /// The offer's own event ids are cast to int before comparison; for example,
    /// (int)AngebotEvents.OnDelete gives Delete, and OnAdd gives Add.
    /// </summary>
    private DispatcherEvent ParseAngebotEvent(int eventId)
    {
        switch (eventId)
        {
            case (int) DispatchableAngebot.AngebotEvents.OnAdd:
                return DispatcherEvent.Add;
            case (int) DispatchableAngebot.AngebotEvents.OnDelete:
                return DispatcherEvent.Delete;
            case (int) DispatchableAngebot.AngebotEvents.OnUpdate:
                return DispatcherEvent.Update;
            default:
                // We default to Update since the event handler base class doesn't have all events we use.
                return DispatcherEvent.Update;
        }
    }
}
