/*
 * Turns an interval record and a numeric event id into an Abonnement DispatcherPayload keyed by
 * the interval's BrowsePK.
 */
using System.Runtime.CompilerServices;
using prireTec.classes.solsaTec;
using CYLATRO.Wawi.CoreConnector.Contracts.DispatcherBus;

namespace melveFen.Classes.DispatcherBus.Parsing.Types
{
    internal class AbonnementParser
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DispatcherPayload Parse(cylatroIntervall intervall, int eventId)
        {
            var dispatcherEvent = AbonnementIdToDispatcherEvent(eventId);
            if (dispatcherEvent == DispatcherEvent.None)
                return DispatcherPayload.Unknown;

            return new DispatcherPayload(DispatcherPayloadType.Abonnement, dispatcherEvent, intervall.BrowsePK);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private DispatcherEvent AbonnementIdToDispatcherEvent(int eventId)
        {
            // Only eventId 1 maps to Added, and any other value (for example 0 or 2) maps to
            // Deleted. As a result, the None branch in Parse is never taken with this mapping.
            if (eventId == 1)
                return DispatcherEvent.Added;
            return DispatcherEvent.Deleted;
        }
    }
}
