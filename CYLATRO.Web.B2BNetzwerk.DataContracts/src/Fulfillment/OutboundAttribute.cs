/*
 * Pairs an attribute name with its value as strings and is carried in an outbound's Attributes
 * list.
 */
using System.Runtime.Serialization;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment
{
    [DataContract]
    public class OutboundAttribute
    {
        [DataMember]
        public string AttributeName { get; set; }

        [DataMember]
        public string AttributeValue { get; set; }
    }
}
