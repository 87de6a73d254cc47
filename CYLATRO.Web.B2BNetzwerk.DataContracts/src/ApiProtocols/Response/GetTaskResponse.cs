/*
 * Response that returns a list of MerchantTask entries; the list is null until the sender assigns
 * it.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using CYLATRO.Web.B2BNetzwerk.DataContracts.Attributes;
    using CYLATRO.Web.B2BNetzwerk.DataContracts.Tasks;

    [DataContract]
    public class GetTaskResponse : ResponseBase
    {
        [DataMember]
        public List<MerchantTask> MerchantTasks { get; set; }
    }
}
