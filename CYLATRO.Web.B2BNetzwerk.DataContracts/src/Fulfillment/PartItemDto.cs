/*
 * Pairs a product id with a quantity. Only these two are serialized, because ProductPk is marked
 * IgnoreDataMember.
 */
using System.Runtime.Serialization;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment
{
    [DataContract]
    public class PartItemDto
    {
        [DataMember]
        public string Jfpid { get; set; }

        [DataMember]
        public double Quantity { get; set; }

        /// <summary>
        /// DataContractSerializer creates instances without running any constructor, so this one is
        /// used only by code that builds the object directly.
        /// </summary>
        public PartItemDto(string jfpid, double quantity)
        {
            Jfpid = jfpid;
            Quantity = quantity;
        }

        [IgnoreDataMember]
        public int ProductPk { get; set; }
    }
}
