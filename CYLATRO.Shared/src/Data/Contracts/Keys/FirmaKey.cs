using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a company.
    /// </summary>
    [DataContract]
    public class FirmaKey : SimpleIdentityKey
    {
        /// <summary>
        /// A new key: its identifier is 0.
        /// </summary>
        public FirmaKey() : this(0)
        {
        }

        public FirmaKey(int kFirma)
        {
            this.kFirma = kFirma;
        }

        /// <summary>
        /// The company 0 that stands for all companies. It is new by its identifier.
        /// </summary>
        public static FirmaKey GlobaleFirma => new FirmaKey(0);

        [Key]
        [DataMember]
        public int kFirma { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kFirma;
        }
    }
}
