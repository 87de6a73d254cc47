/*
 * Declares an empty class; instances carry no fields or properties at all.
 */
namespace CYLATRO.Data.Contracts.TransferObjects.KundenVerwaltung.Tickets
{
    public class KundenTicketDto
    {
    }
}
