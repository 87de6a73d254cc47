/*
 * Immutable record with one required, init-only shipping method key, compared by value.
 */
using CYLATRO.Data.Contracts.Keys;
namespace CYLATRO.Wawi.Delivery.Contracts.Persistence;

public sealed record DeliverySalesOrderInfo
{
    public required VersandartKey ShippingMethodId { get; init; }
}
