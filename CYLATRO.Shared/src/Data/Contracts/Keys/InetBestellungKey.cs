/*
 * Holds the integer identifier of a shop order as a data contract key, and GetIdentifier returns
 * exactly what the constructor stored.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a shop's order not yet taken over (dbo.tInetBestellung).
    /// </summary>
    [DataContract]
    public class InetBestellungKey : SimpleIdentityKey
    {
        public InetBestellungKey(int kInetBestellung)
        {
            this.kInetBestellung = kInetBestellung;
        }

        /// <summary>
        /// [Key] and [DataMember] make this both the annotated primary key and the one serialized
        /// value.
        /// </summary>
        [Key]
        [DataMember]
        public int kInetBestellung { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kInetBestellung;
        }
    }
}
