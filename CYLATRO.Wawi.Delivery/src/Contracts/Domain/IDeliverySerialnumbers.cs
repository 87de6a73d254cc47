/*
 * A serial number bound to a pick list position, with two optional descriptions, passed when
 * completing a delivery.
 */
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Delivery.Contracts.Domain;

public interface IDeliverySerialnumbers
{
    string Serialnumber { get; set; }
    PicklistePosKey PickPositionId { get; set; }
    string? Description1 { get; set; }
    string? Description2 { get; set; }
}
