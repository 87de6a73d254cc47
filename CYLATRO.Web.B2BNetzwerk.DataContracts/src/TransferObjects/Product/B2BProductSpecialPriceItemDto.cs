/*
 * Net price of one special price for one customer group, linked by ProductSpecialPriceId.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects.Product
{
    public class B2BProductSpecialPriceItemDto
    {
        public int CustomerGroupId { get; set; }

        public int ProductSpecialPriceId { get; set; }

        public double PriceNet { get; set; }
    }
}
