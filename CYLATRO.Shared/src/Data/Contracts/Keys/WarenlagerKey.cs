/*
 * Keeps a warehouse's integer identifier in a serializable key read through GetIdentifier.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a warehouse.
    /// </summary>
    [DataContract]
    public class WarenlagerKey : SimpleIdentityKey
    {
        /// <summary>
        /// Stores the number unchecked; it is the key's only state.
        /// </summary>
        public WarenlagerKey(int kWarenlager)
        {
            this.kWarenlager = kWarenlager;
        }

        [Key]
        [DataMember]
        public int kWarenlager { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kWarenlager;
        }
    }
}
