/*
 * Pairs an order position with a decimal quantity; both can be set.
 */
namespace CYLATRO.Wawi.Delivery.Contracts.Domain;

public interface IDeliveryPositionQuantityPair
{
    IOrderPosition OrderPosition { get; set; }
    decimal Quantity { get; set; }
}
