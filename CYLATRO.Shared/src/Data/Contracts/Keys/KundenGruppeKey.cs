using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a customer group.
    /// </summary>
    [DataContract]
    public class KundenGruppeKey : SimpleIdentityKey
    {
        /// <summary>
        /// A new key: its identifier is 0.
        /// </summary>
        public KundenGruppeKey() : this(0)
        {
        }

        public KundenGruppeKey(int kKundenGruppe)
        {
            this.kKundenGruppe = kKundenGruppe;
        }

        [Key]
        [DataMember]
        public int kKundenGruppe { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kKundenGruppe;
        }
    }
}
