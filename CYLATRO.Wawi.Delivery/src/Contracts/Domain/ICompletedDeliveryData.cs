/*
 * Integer IDs of the records that completing a delivery split, created, processed or delivered,
 * one list per kind.
 */
namespace CYLATRO.Wawi.Delivery.Contracts.Domain;

public interface ICompletedDeliveryData
{
    IList<int> SplitOrders { get; }
    IList<int> NewOrders { get; }
    IList<int> NewPicklists { get; }
    IList<int> NewDeliveryNotes { get; }
    IList<int> ProcessedPicklists { get; }
    IList<int> DeliveredOrders { get; }
    IList<int> NewSupplierOrders { get; }
    IList<int> NewFulfillmentorders { get; }
    /// <summary>
    /// The only list here with a setter, so callers can replace it rather than just add to it.
    /// </summary>
    IList<int> DeliveredStockTransfer { get; set; }
}
