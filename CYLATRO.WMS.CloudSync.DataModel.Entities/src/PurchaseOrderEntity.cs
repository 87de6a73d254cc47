/*
 * Describes one purchase order with warehouse, integer status, line item count and optional
 * delivery, receipt and completion times.
 */
namespace CYLATRO.WMS.CloudSync.DataModel.Entities;

public class PurchaseOrderEntity
{
    public Guid? PurchaseOrderId { get; set; }
    public Guid? WarehouseId { get; set; }
    public int Status { get; set; }
    /// <summary>
    /// A text id kept apart from the Guid key; it may be null.
    /// </summary>
    public string? InternalPurchaseOrderId { get; set; }
    public string? SupplierName { get; set; }
    public DateTime? DeliveryDate { get; set; }
    public int LineItemCount { get; set; }
    public DateTime? ReceivedAt { get; set; }
    public DateTime? CompletedAt { get; set; }
}
