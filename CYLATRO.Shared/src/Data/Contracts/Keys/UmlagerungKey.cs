/*
 * Holds the integer identifier of a stock transfer as a serializable key that the base type reads
 * back.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a stock transfer between warehouses (tUmlagerung).
    /// </summary>
    [DataContract]
    public class UmlagerungKey : SimpleIdentityKey
    {
        public UmlagerungKey(int kUmlagerung)
        {
            this.kUmlagerung = kUmlagerung;
        }

        [Key]
        [DataMember]
        public int kUmlagerung { get; protected set; }

        /// <summary>
        /// Returns kUmlagerung unchanged, so the key's identity is exactly the number passed to the
        /// constructor.
        /// </summary>
        public override int GetIdentifier()
        {
            return this.kUmlagerung;
        }
    }
}
