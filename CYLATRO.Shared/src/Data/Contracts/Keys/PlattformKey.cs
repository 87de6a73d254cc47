/*
 * Represents a sales platform by one integer, which the constructor stores and GetIdentifier
 * returns. Fixed platforms are built from it elsewhere, for example the key 8.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a sales platform.
    /// </summary>
    [DataContract]
    public class PlattformKey : SimpleIdentityKey
    {
        /// <summary>
        /// No range check is made, so any int passed in becomes the platform identifier.
        /// </summary>
        public PlattformKey(int kPlattform)
        {
            this.kPlattform = kPlattform;
        }

        [Key]
        [DataMember]
        public int kPlattform { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kPlattform;
        }
    }
}
