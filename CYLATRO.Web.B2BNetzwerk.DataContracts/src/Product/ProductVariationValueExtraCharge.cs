/*
 * Data contract for a net extra charge that a variation value adds for one customer group, stored
 * as a double.
 */
using System.Runtime.Serialization;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Product
{
    [DataContract]
    public class ProductVariationValueExtraCharge
    {
        [DataMember]
        public int customerGroupId { get; set; }
        [DataMember]
        public int productVariationValueId { get; set; }
        [DataMember]
        public double extraChargeNet { get; set; }
    }
}
