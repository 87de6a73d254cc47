/*
 * Names one pick list position by key; IReservationRepository takes these when reserving serial
 * numbers.
 */
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Delivery.Contracts.Domain;

public interface IDeliveryPicklistPosition
{
    PicklistePosKey PicklistePosId { get; set; }
}
