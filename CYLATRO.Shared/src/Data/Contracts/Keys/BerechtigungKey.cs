/*
 * Identifies a permission by the integer kBerechtigung, which the constructor sets and
 * GetIdentifier returns.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a permission.
    /// </summary>
    [DataContract]
    public class BerechtigungKey : SimpleIdentityKey
    {
        public BerechtigungKey(int kBerechtigung)
        {
            this.kBerechtigung = kBerechtigung;
        }

        /// <summary>
        /// The one serialized member of the contract; with no public setter it keeps its
        /// constructed value outside subclasses.
        /// </summary>
        [Key]
        [DataMember]
        public int kBerechtigung { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kBerechtigung;
        }
    }
}
