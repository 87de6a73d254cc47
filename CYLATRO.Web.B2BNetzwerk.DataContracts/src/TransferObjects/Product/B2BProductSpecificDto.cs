/*
 * Ties a product to one specific value by SpecificValueId, with its own Id.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects.Product
{
    public class B2BProductSpecificDto
    {
        public int Id { get; set; }

        public int ProductId { get; set; }

        public int SpecificValueId { get; set; }
    }
}
