/*
 * Carries a category name with its integer level and sort position; both ints read 0 when the
 * input omits them.
 */
using System.Runtime.Serialization;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment
{
    [DataContract]
    public class CategoryDto
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public int Level { get; set; }

        [DataMember]
        public int Sort { get; set; }
    }
}
