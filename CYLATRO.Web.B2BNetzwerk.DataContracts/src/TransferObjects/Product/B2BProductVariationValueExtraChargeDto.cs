/*
 * Net extra charge of one variation value for one customer group.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects.Product
{
    public class B2BProductVariationValueExtraChargeDto
    {
        public int CustomerGroupId { get; set; }

        public int ProductVariationValueId { get; set; }

        public double ExtraChargeNet { get; set; }
    }
}
