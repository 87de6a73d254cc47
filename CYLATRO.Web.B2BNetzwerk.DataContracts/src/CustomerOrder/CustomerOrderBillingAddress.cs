/*
 * Holds the billing address of a customer order as a data contract. Every property is an opt-in
 * DataMember serialized under its exact property name, so renaming one changes the serialized name
 * and breaks any counterpart that expects the old one.
 */
using System.Runtime.Serialization;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.CustomerOrder
{
    [DataContract]
    public class CustomerOrderBillingAddress
    {
        [DataMember]
        public int customerId { get; set; }

        /// <summary>
        /// id and customerId are plain ints that read 0 when the input omits them.
        /// </summary>
        [DataMember]
        public int id { get; set; }

        [DataMember]
        public string city { get; set; }

        [DataMember]
        public string company { get; set; }

        [DataMember]
        public string countryIso { get; set; }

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

        /// <summary>
        /// vatNumber is the only member this type has beyond the shipping address, whose fields are
        /// otherwise the same.
        /// </summary>
        [DataMember]
        public string vatNumber { get; set; }

        [DataMember]
        public string zipCode { get; set; }
    }
}
