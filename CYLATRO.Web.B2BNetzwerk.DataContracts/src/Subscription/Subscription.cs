/*
 * Data contract for a subscription between a sender and a receiver on one product, with a jpid, a
 * boolean status and creation and update timestamps.
 */
using System;
using System.Runtime.Serialization;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Subscription
{
    [DataContract]
    public class Subscription
    {
        [DataMember]
        public string receiver { get; set; }
        [DataMember]
        public string sender { get; set; }
        [DataMember]
        public int product_id { get; set; }
        [DataMember]
        public string jpid { get; set; }
        [DataMember]
        public bool status { get; set; }
        [DataMember]
        public DateTime updated_at { get; set; }
        [DataMember]
        public DateTime created_at { get; set; }
    }
}
