using System.Runtime.Serialization;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Request
{
    /// <summary>
    /// First call of a session; the server returns the auth token used by later requests.
    /// </summary>
    [DataContract]
    public class InitRequest : RequestBase
    {
        /// <summary>
        /// Die ID des letzten MerchantTask, welcher vom Fulfiller empfangen wurde
        /// </summary>
        [DataMember]
        public int LastTaskId { get; set; }
    }
}
