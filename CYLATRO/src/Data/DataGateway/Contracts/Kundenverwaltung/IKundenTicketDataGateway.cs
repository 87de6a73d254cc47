using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.KundenVerwaltung.Tickets;

namespace CYLATRO.Data.DataGateway.Contracts.Kundenverwaltung
{
    /// <summary>
    /// Read-only access to the tickets of a customer.
    /// </summary>
    public interface IKundenTicketDataGateway
    {
        /// <summary>
        /// Gibt alle Kundentickets für einen Kunden anhand eines <see cref="KundeKey"/> zurück.
        /// </summary>
        /// <param name="kundeKey">Der Kundenschlüssel, zu dem die Kundentickets gehören.</param>
        /// <returns>Eine Liste von <see cref="KundenTicketDto"/>, die Informationen zu den Kundentickets enthält.</returns>
        IEnumerable<KundenTicketDto> GetAllTicketsForKunde(KundeKey kundeKey);
    }
}
