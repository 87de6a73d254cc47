/*
 * Transfers one outbound document as raw bytes, with its document type and the file extension to
 * save it under.
 */
using System.Runtime.Serialization;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment
{
    [DataContract]
    public class OutboundDocumentDto
    {
        [DataMember]
        public OutboundDocumentType DocumentType { get; set; }

        [DataMember]
        public byte[] Document { get; set; }

        [DataMember]
        public string FileExtension { get; set; }
    }

}
