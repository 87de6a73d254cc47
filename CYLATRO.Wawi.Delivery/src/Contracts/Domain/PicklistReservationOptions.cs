/*
 * Container class for the reservation option flags that CreateReservationAsync and
 * ChangeReservationAsync accept.
 */
namespace CYLATRO.Wawi.Delivery.Contracts.Domain;

public class PicklistReservationOptions
{
    [Flags]
    public enum ReserveOrderItemOptions
    {
        None = 0x00,
        CreatePicklistPerOrder = 0x01,
        PreallocateBatches = 0x02,
        BillOfMaterialsCorrection = 0x100
    }
}
