/*
 * Result for one outbound: order and outbound numbers, order key, fulfiller id, current status, an
 * error text and one OutboundPosResult per position.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using CYLATRO.Web.B2BNetzwerk.DataContracts.Attributes;
    using CYLATRO.Web.B2BNetzwerk.DataContracts.Keys;

    [DataContract]
    public class OutboundResult
    {
        [DataMember]
        public string OrderNumber { get; set; }

        [DataMember]
        public string OutboundNumber { get; set; }

        [DataMember]
        public OrderKey OrderKey { get; set; }

        /// <summary>
        /// Outbound-level error text, separate from each position's ErrorCode, so an otherwise
        /// successful response can still carry a failed outbound here.
        /// </summary>
        [DataMember]
        public string ErrorMessage { get; set; }

        [DataMember]
        public List<OutboundPosResult> Positions { get; set; }

        [DataMember]
        public string FulfillerId { get; set; }
        
        [DataMember]
        public OutboundStatus OutboundStatus { get; set; }
    }
}
