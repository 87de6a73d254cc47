/*
 * Response with no members of its own; the outcome is carried only by the ResponseBase fields.
 */
using System.Runtime.Serialization;

using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse
{
    [DataContract]
    public class RemoveAuthorisationResponse : ResponseBase
    {
        public RemoveAuthorisationResponse()
        {
        }
    }
}
