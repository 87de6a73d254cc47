/*
 * Picks one value of one variation for a product; the ids refer to variation and value entries.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects.Product
{
    public class B2BProductVarCombinationDto
    {
        public int ProductId { get; set; }

        public int ProductVariationId { get; set; }

        public int ProductVariationValueId { get; set; }
    }
}
