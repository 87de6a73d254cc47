/*
 * Carries one key and value string attached to a customer id, serialized opt-in through its
 * DataMember-marked properties.
 */
using System.Runtime.Serialization;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Customer
{
    [DataContract]
    public class CustomerAttr
    {

        [DataMember]
        public int customerId { get; set; }

        [DataMember]
        public string key { get; set; }

        [DataMember]
        public string value { get; set; }
    }
}
