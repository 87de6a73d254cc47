/*
 * Carries the reason for cancelling an outbound order. New instances start with a fixed reason
 * code until it is set.
 */
using System.Runtime.Serialization;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment
{
    [DataContract]
    public class OutboundCancelReasonDto
    {
        public OutboundCancelReasonDto()
        {
            CancelReason = "CUSTOMER_WISH";
        }

        [DataMember]
        public string CancelReason { get; set; }
    }
}
