/*
 * On startup, resolves the ticket-system service and deletes incomplete tickets more than one day
 * old, returning a no-op action.
 */
using System;
using melveFen.Classes.Startup;

namespace melveFen.Classes.Startup.Hooks
{
    public class ServicedeskCleanupHook : IStartupHook
    {
        public bool StartWithWorker { get; } = false;
        
        public Action Run()
        {
            // The cutoff is local time minus 24 hours, so a run at noon deletes incomplete tickets
            // older than noon the previous day.
            new global::CYLATRO.Infrastructure.Ioc.InstanceResolver()
                .GetInstance<global::CYLATRO.Wawi.Organizer.Ticket.Contracts.ITicketsystemApplicationService>()
                .DeleteIncompleteTicketsOlderThan(
                    DateTime.Now.Subtract(TimeSpan.FromDays(1))
                );
            // The deletion has already finished inside Run, so the returned action does nothing.
            return () => { };
        }

        public int SortOrder { get; } = Int32.MaxValue;
    }
}
