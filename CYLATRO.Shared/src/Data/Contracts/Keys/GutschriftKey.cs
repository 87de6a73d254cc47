using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a credit note (tGutschrift).
    /// </summary>
    [DataContract]
    public class GutschriftKey : SimpleIdentityKey
    {
        /// <summary>
        /// A new key: its identifier is 0.
        /// </summary>
        public GutschriftKey() : this(0)
        {
        }

        public GutschriftKey(int kGutschrift)
        {
            this.kGutschrift = kGutschrift;
        }

        [Key]
        [DataMember]
        public int kGutschrift { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kGutschrift;
        }
    }
}
