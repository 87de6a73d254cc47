using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Key of a file kept in the database (dbo.tFile).
    /// </summary>
    [DataContract]
    public class FileKey : SimpleIdentityKey
    {
        public FileKey(int kFile)
        {
            this.kFile = kFile;
        }

        [Key]
        [DataMember]
        public int kFile { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kFile;
        }
    }
}
