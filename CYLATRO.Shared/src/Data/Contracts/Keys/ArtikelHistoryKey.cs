/*
 * Wraps the integer key of a stock history entry; constructing with a number sets kArtikelHistory,
 * which GetIdentifier then returns.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a stock history entry.
    /// </summary>
    [DataContract]
    public class ArtikelHistoryKey : SimpleIdentityKey
    {
        public ArtikelHistoryKey(int kArtikelHistory)
        {
            this.kArtikelHistory = kArtikelHistory;
        }

        /// <summary>
        /// Annotated as key and data member, the only state the serialized contract carries.
        /// </summary>
        [Key]
        [DataMember]
        public int kArtikelHistory { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kArtikelHistory;
        }
    }
}
