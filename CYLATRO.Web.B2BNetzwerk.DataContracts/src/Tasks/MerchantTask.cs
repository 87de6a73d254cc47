/*
 * Data contract for a task passed from one user id to another, typed by TaskType and timestamped
 * at creation, receipt and confirmation.
 */
using System;
using System.Runtime.Serialization;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Tasks
{
    [DataContract]
    public class MerchantTask
    {
        [DataMember]
        public string Id { get; set; }
        [DataMember]
        public string FromUserId { get; set; }
        [DataMember]
        public string ToUserId { get; set; }
        [DataMember]
        public TaskType TaskType { get; set; }
        /// <summary>
        /// Typed as object, so the serializer can only round-trip a body whose runtime type it
        /// knows as a known type.
        /// </summary>
        [DataMember]
        public object Body { get; set; }
        [DataMember]
        public DateTime Created { get; set; }
        [DataMember]
        public DateTime Received { get; set; }
        [DataMember]
        public DateTime Confirmed { get; set; }
    }
}
