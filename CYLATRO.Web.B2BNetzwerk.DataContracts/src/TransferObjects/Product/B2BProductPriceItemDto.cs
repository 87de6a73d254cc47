/*
 * One price entry: NetPrice for the given Quantity, linked by ProductPriceId.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects.Product
{
    public class B2BProductPriceItemDto
    {
        public int ProductPriceId { get; set; }

        public double NetPrice { get; set; }

        public int Quantity { get; set; }
    }
}
