/*
 * Pairs a customer group with a variation value, by ids, as invisible.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects.Product
{
    public class B2BProductVariationValueInvisibilityDto
    {
        public int CustomerGroupId { get; set; }

        public int ProductVariationValueId { get; set; }
    }
}
