/*
 * Response with no members of its own; callers read only the ResponseBase result, proceed flag,
 * error text and logs.
 */
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Attributes;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse
{
    public class MessageResponse : ResponseBase
    {
        public MessageResponse()
        {
        }
    }
}
