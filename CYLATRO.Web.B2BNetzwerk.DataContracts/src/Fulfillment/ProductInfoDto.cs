namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment
{
    /// <summary>
    /// A product of the fulfillment network as a deletion queues it: its key and its SKU.
    /// </summary>
    public class ProductInfoDto
    {
        public int ProductKey { get; set; }

        public string Sku { get; set; }
    }
}
