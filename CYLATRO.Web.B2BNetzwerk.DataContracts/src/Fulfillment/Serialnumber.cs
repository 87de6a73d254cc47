/*
 * Pairs one serial number with the product it belongs to, identified by Jfpid.
 */
using System.Runtime.Serialization;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment
{
    [DataContract]
    public class Serialnumber
    {
        [DataMember]
        public string Jfpid { get; set; }

        [DataMember]
        public string Number { get; set; }
    }
}
