/*
 * Identifies a contact person by the integer kAnsprechpartner, the one value this data contract
 * serializes.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a contact person.
    /// </summary>
    [DataContract]
    public class AnsprechpartnerKey : SimpleIdentityKey
    {
        public AnsprechpartnerKey(int kAnsprechpartner)
        {
            this.kAnsprechpartner = kAnsprechpartner;
        }

        [Key]
        [DataMember]
        public int kAnsprechpartner { get; protected set; }

        /// <summary>
        /// Overrides the base's identifier with kAnsprechpartner, so a key made with 42 reports 42.
        /// </summary>
        public override int GetIdentifier()
        {
            return this.kAnsprechpartner;
        }
    }
}
