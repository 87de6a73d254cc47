/*
 * Pairs a customer group with a variation, by ids, as invisible.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects.Product
{
    public class B2BProductVariationInvisibilityDto
    {
        public int CustomerGroupId { get; set; }

        public int ProductVariationId { get; set; }
    }
}
