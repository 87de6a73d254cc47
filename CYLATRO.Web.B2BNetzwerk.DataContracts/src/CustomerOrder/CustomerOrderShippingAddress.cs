/*
 * Holds the delivery address of a customer order with the same fields as the billing address
 * except vatNumber. The properties are opt-in DataMembers, so their names are the serialized
 * names.
 */
using System.Runtime.Serialization;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.CustomerOrder
{
    [DataContract]
    public class CustomerOrderShippingAddress
    {
        [DataMember]
        public int customerId { get; set; }

        /// <summary>
        /// id and customerId are plain ints that read 0 when missing.
        /// </summary>
        [DataMember]
        public int id { get; set; }

        [DataMember]
        public string city { get; set; }

        [DataMember]
        public string company { get; set; }

        [DataMember]
        public string countryIso { get; set; }

        /// <summary>
        /// deliveryInstruction, eMail and the other strings stay null when not supplied, because
        /// these auto-properties neither check nor trim what they are given.
        /// </summary>
        [DataMember]
        public string deliveryInstruction { get; set; }

        [DataMember]
        public string eMail { get; set; }

        [DataMember]
        public string extraAddressLine { get; set; }

        [DataMember]
        public string fax { get; set; }

        [DataMember]
        public string firstName { get; set; }

        [DataMember]
        public string lastName { get; set; }

        [DataMember]
        public string mobile { get; set; }

        [DataMember]
        public string phone { get; set; }

        [DataMember]
        public string salutation { get; set; }

        [DataMember]
        public string state { get; set; }

        [DataMember]
        public string street { get; set; }

        [DataMember]
        public string title { get; set; }

        [DataMember]
        public string zipCode { get; set; }
    }
}
