/*
 * Whether a delivery is partial and, if it is, whether the order is split.
 */
namespace CYLATRO.Wawi.Delivery.Contracts.Domain;

public enum PartialDeliveryOption
{
    None = 0,
    PartialDeliveryWithoutSplit = 1,
    PartialDeliveryWithSplit = 2,
}
