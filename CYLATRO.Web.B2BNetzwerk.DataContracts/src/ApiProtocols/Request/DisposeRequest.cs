/*
 * Request with no fields beyond the version and auth key from RequestBase.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Request
{
    using System.Runtime.Serialization;

    [DataContract]
    public class DisposeRequest : RequestBase
    {
        public DisposeRequest()
        {
        }
    }
}
