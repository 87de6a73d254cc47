/*
 * Builds the article master-data payload: its type is ArtikelStamm, its key is the jallaZa
 * object's BrowsePK, and its event comes from ParseEvent.
 */
using prireTec.classes.solsaTec;
using CYLATRO.Wawi.CoreConnector.Contracts.DispatcherBus;

namespace melveFen.Classes.DispatcherBus.Parsing.Types;

internal class ArtikelParser
{
    internal DispatcherPayload Parse(jallaZa artikel, int eventId)
    {
        var @event = ParseEvent(eventId);
        if (@event == DispatcherEvent.Unknown)
        {
            return DispatcherPayload.Unknown;
        }

        return new DispatcherPayload(DispatcherPayloadType.ArtikelStamm, @event, artikel.BrowsePK);
    }

    /// <summary>
    /// OnAdd maps to Add and OnDelete to Delete, while OnUpdate and every other id map to Update.
    /// </summary>
    private DispatcherEvent ParseEvent(int eventId)
    {
        switch (eventId)
        {
            case (int) jallaZa.ArtikelEvents.OnAdd:
                return DispatcherEvent.Add;
            case (int) jallaZa.ArtikelEvents.OnDelete:
                return DispatcherEvent.Delete;
            case (int) jallaZa.ArtikelEvents.OnUpdate:
                return DispatcherEvent.Update;
            default:
                // We default to Update since the event handler base class doesn't have all events we use.
                return DispatcherEvent.Update;
        }
    }
}
