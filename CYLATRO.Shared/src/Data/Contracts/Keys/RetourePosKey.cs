/*
 * Carries the integer identifier of a return line as a data-contract key; the constructor stores
 * it unchanged.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a return line.
    /// </summary>
    [DataContract]
    public class RetourePosKey : SimpleIdentityKey
    {
        public RetourePosKey(int kRmRetourePos)
        {
            this.kRmRetourePos = kRmRetourePos;
        }

        [Key]
        [DataMember]
        public int kRmRetourePos { get; protected set; }

        /// <summary>
        /// Returns that stored number, which only this class or a derived one can reassign.
        /// </summary>
        public override int GetIdentifier()
        {
            return this.kRmRetourePos;
        }
    }
}
