/*
 * Pairs a warehouse and item with a best-before date and a decimal quantity, so fractional amounts
 * fit.
 */
namespace CYLATRO.WMS.CloudSync.DataModel.Entities;

public class ExpiredBestBeforeDateEntity
{
    public Guid? WarehouseId { get; set; }
    public Guid? ItemId { get; set; }
    public DateTime BestBeforeDate { get; set; }
    public decimal Quantity { get; set; }
}
