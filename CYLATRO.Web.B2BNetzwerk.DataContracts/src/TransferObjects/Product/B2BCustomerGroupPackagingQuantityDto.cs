/*
 * Plain transfer object giving, for one product and customer group, a minimum order quantity and a
 * packaging quantity, both as doubles.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects.Product
{
    /// <summary>
    /// Mindestbestellmenge für eine Kundengruppe, Verpackungseinheit
    /// </summary>
    public class B2BCustomerGroupPackagingQuantityDto
    {
        public int CustomerGroupId { get; set; }
        public int ProductId { get; set; }
        public double MinimumOrderQuantity { get; set; }
        public double PackagingQuantity { get; set; }
    }
}
