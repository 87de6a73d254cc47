/*
 * Stock quantity of one product as a double, keyed by ProductId and Jpid.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects.Product
{
    public class B2BProductStockLevelDto
    {
        public int ProductId { get; set; }

        public double StockLevel { get; set; }

        public string Jpid { get; set; }
    }
}
