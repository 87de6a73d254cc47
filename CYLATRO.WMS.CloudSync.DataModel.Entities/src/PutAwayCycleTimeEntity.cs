/*
 * Pairs a goods receipt time and a put-away time per warehouse; either may be null.
 */
namespace CYLATRO.WMS.CloudSync.DataModel.Entities;

public class PutAwayCycleTimeEntity
{
    public Guid? WarehouseId { get; set; }
    public DateTime? GoodsReceiptAt { get; set; }
    public DateTime? PutAwayAt { get; set; }
}
