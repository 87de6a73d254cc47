using System;
using CYLATRO.Database;
using CYLATRO.Wawi.Organizer.Ticket.Contracts;

namespace CYLATRO.Wawi.Organizer.Ticket.Core.ApplicationServices
{
    /// <summary>
    /// The ticket system's tickets on the logged-in database. A ticket is incomplete while it has no message: its
    /// creation date is that of its first message (Ticketsystem.tNachricht), its title and content those of the
    /// ticket's key data (Ticketsystem.tTicketEckdaten), so a ticket without one was never finished.
    /// </summary>
    public class TicketsystemApplicationService : ITicketsystemApplicationService
    {
        private const string DeleteIncompleteTicketsSql =
            "DECLARE @Tickets TABLE (kTicket INT PRIMARY KEY);\r\n" +
            "INSERT INTO @Tickets (kTicket)\r\n" +
            "    SELECT tTicket.kTicket FROM Ticketsystem.tTicket\r\n" +
            "    WHERE tTicket.dAenderung < @dAenderung\r\n" +
            "        AND NOT EXISTS (SELECT * FROM Ticketsystem.tNachricht WHERE tNachricht.kTicket = tTicket.kTicket);\r\n" +
            "DELETE FROM Ticketsystem.tTicketLabel WHERE kTicket IN (SELECT kTicket FROM @Tickets);\r\n" +
            "DELETE FROM Ticketsystem.tTicketEckdaten WHERE kTicket IN (SELECT kTicket FROM @Tickets);\r\n" +
            "DELETE FROM Ticketsystem.tTicket WHERE kTicket IN (SELECT kTicket FROM @Tickets);";

        public void DeleteIncompleteTicketsOlderThan(DateTime dateTime)
        {
            using (IDatabaseConnection connection = DbConnectionManager.Current.GetDatabaseConnection())
            {
                connection.ExecuteNonQuery(DeleteIncompleteTicketsSql, new { dAenderung = dateTime });
            }
        }
    }
}
