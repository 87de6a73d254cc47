/*
 * Wraps the integer key of a billing position's itemised entry, which GetIdentifier returns
 * through the SimpleIdentityKey base.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of an itemised entry of a fulfilment billing position.
    /// </summary>
    [DataContract]
    public class AbrechnungEinzelnachweisKey : SimpleIdentityKey
    {
        public AbrechnungEinzelnachweisKey(int kAbrechnungEinzelnachweis)
        {
            this.kAbrechnungEinzelnachweis = kAbrechnungEinzelnachweis;
        }

        /// <summary>
        /// The only data member of this data contract, so it alone is serialized; its protected
        /// setter leaves later changes to subclasses.
        /// </summary>
        [Key]
        [DataMember]
        public int kAbrechnungEinzelnachweis { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kAbrechnungEinzelnachweis;
        }
    }
}
