/*
 * Wraps a report request's int id in a typed key, serialized as a data contract, whose identifier
 * is that id unchanged.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Wawi.Marketplace.Scx.Types.Keys
{
    /// <summary>
    /// Key of an SCX report request.
    /// </summary>
    [DataContract]
    public class ScxReportKey : SimpleIdentityKey
    {
        public ScxReportKey(int kReport)
        {
            this.kReport = kReport;
        }

        /// <summary>
        /// DataContractSerializer can still fill it on deserialization, even though the setter is
        /// protected.
        /// </summary>
        [Key]
        [DataMember]
        public int kReport { get; protected set; }

        public override int GetIdentifier()
        {
            return this.kReport;
        }
    }
}
