/*
 * Response with no fields of its own; a log post is answered only through the ResponseBase result,
 * error text and log list.
 */
using System.Runtime.Serialization;

using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Attributes;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse
{
    [DataContract]
    public class PostFulfillmentLogResponse : ResponseBase
    {

    }
}
