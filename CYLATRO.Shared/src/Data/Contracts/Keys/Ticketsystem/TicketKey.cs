/*
 * Wraps a ticket's integer identifier as a data-contract key read through GetIdentifier.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys.Ticketsystem
{
    /// <summary>
    /// Key of a ticket.
    /// </summary>
    [DataContract]
    public class TicketKey : SimpleIdentityKey
    {
        public TicketKey(int kTicket)
        {
            this.kTicket = kTicket;
        }

        /// <summary>
        /// Serialized as a data member and marked as key; only this class or derived ones may
        /// reassign it.
        /// </summary>
        [Key]
        [DataMember]
        public int kTicket { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kTicket;
        }
    }
}
