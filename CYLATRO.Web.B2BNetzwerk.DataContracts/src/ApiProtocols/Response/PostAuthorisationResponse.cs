/*
 * Response with no members of its own beyond the ResponseBase fields.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response
{
    using System.Runtime.Serialization;

    [DataContract]
    public class PostAuthorisationResponse : ResponseBase
    {
        public PostAuthorisationResponse()
        {
        }
    }
}
