/*
 * Pairs a name with tracking codes held in one string rather than a list, both sent as
 * DataMembers.
 */
using System.Runtime.Serialization;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.DeliveryNote
{
    [DataContract]
    public class DeliveryNoteTrackingList
    {
        [DataMember]
        public string name { get; set; }
        [DataMember]
        public string codes { get; set; }
    }
}
