/*
 * Response to a ping that returns a PortalUser alongside the shared ResponseBase result fields;
 * PortalUser is null unless the server assigns it.
 */
using System.Runtime.Serialization;

using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Request;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Attributes;
using CYLATRO.Web.B2BNetzwerk.DataContracts.User;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse
{
    [DataContract]
    public class PingResponse : ResponseBase
    {
        [DataMember]
        public PortalUser PortalUser { get; set; }
    }

}
