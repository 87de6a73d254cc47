using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Models.WarenLager
{
    /// <summary>
    /// Key of a warehouse, as the transfer editor hands its source and target warehouse to the article lookup (0: none chosen).
    /// </summary>
    [DataContract]
    public class LagerKey : SimpleIdentityKey
    {
        public LagerKey(int kWarenLager)
        {
            this.kWarenLager = kWarenLager;
        }

        [Key]
        [DataMember]
        public int kWarenLager { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kWarenLager;
        }
    }
}
