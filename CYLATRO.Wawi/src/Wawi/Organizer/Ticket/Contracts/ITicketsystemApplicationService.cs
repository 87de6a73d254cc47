using System;

namespace CYLATRO.Wawi.Organizer.Ticket.Contracts
{
    /// <summary>
    /// The ticket system's work on its tickets as a whole.
    /// </summary>
    public interface ITicketsystemApplicationService
    {
        /// <summary>
        /// Deletes the tickets that were begun but never got a message, last changed before <paramref name="dateTime"/>.
        /// </summary>
        void DeleteIncompleteTicketsOlderThan(DateTime dateTime);
    }
}
