/*
 * Wraps the integer identifier of a billing record as a data contract key, and GetIdentifier
 * returns that same number.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a fulfilment billing (Abrechnung).
    /// </summary>
    [DataContract]
    public class BillingKey : SimpleIdentityKey
    {
        /// <summary>
        /// The value is stored without checks, so 0 or a negative number is kept exactly as given.
        /// </summary>
        public BillingKey(int kAbrechnung)
        {
            this.kAbrechnung = kAbrechnung;
        }

        [Key]
        [DataMember]
        public int kAbrechnung { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kAbrechnung;
        }
    }
}
