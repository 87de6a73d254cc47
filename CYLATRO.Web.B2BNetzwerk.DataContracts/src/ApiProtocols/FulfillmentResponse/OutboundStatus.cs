/*
 * Status record for one outbound: its ids, status type and text, the acting user, whether it may
 * still change, the fulfiller and a creation time.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse
{
    using System;
    using System.Runtime.Serialization;

    using CYLATRO.Web.B2BNetzwerk.DataContracts.Attributes;

    [DataContract]
    public class OutboundStatus
    {
        /// <summary>
        /// CreatedAt defaults to the local time at construction, from DateTime.Now rather than UTC;
        /// a sender can overwrite it.
        /// </summary>
        public OutboundStatus()
        {
            this.CreatedAt = DateTime.Now;
        }

        [DataMember]
        public string OutboundId { get; set; }

        [DataMember]
        public string OutboundNumber { get; set; }

        [DataMember]
        public OutboundStatusType OutboundStatusType { get; set; }

        [DataMember]
        public string OutboundStatusTypeText { get; set; }

        [DataMember]
        public string UserId { get; set; }

        [DataMember]
        public bool Changeable { get; set; }

        [DataMember]
        public DateTime CreatedAt { get; set; }

        [DataMember]
        public string FulfillerId { get; set; }

        /// <summary>
        /// Gibt an, ob der Outbound noch offene Outbound-Tasks hat
        /// </summary>
        [DataMember]
        public bool HasOpenOutboundTasks { get; set; }
    }
}
