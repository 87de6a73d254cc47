/*
 * Declares read-only access to customer contacts: the primary contact or all contacts of one
 * customer, searches by e-mail, by query or across all fields, and bulk lookups of primary
 * contacts.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.Keys.Ticketsystem;
using CYLATRO.Data.Contracts.TransferObjects.KundenVerwaltung.Kontakt;
using CYLATRO.Database;

namespace CYLATRO.Data.DataGateway.Contracts.Kundenverwaltung
{
    public interface IKundenKontaktDataGateway
    {
        KundenKontaktDto GetPrimaryContact(KundeKey kundeKey);

        IReadOnlyList<KundenKontaktDto> GetAllContacts(KundeKey kundeKey);

        /// <summary>
        /// Accepts several addresses in one call and compares them with exact string equality
        /// unless another operator is passed.
        /// </summary>
        IReadOnlyList<KundenKontaktDto> SearchAllContactsByEMail(IReadOnlyList<string> eMailAddress,
            QueryOperator queryOperator = QueryOperator.StringEquals);

        /// <summary>
        /// The query is optional and defaults to null.
        /// </summary>
        IReadOnlyList<KundenKontaktDto> SearchContacts(KundenKontaktQuery query = null);

        /// <summary>
        /// Unlike the e-mail search, this matches by substring unless told otherwise.
        /// </summary>
        IReadOnlyList<KundenKontaktDto> SearchContactsInAllFields(string value,
            QueryOperator op = QueryOperator.StringContains);

        /// <summary>
        /// This overload takes an open database connection, named kundeKey, and a list of ticket
        /// keys, and returns a list.
        /// </summary>
        IList<KundenKontaktDto> GetPrimaryContact(IDatabaseConnection kundeKey, IList<TicketKey> ticketKeys);

        List<KundenKontaktDto> GetPrimaryContacts(List<KundeKey> kundeKey);
    }
}
