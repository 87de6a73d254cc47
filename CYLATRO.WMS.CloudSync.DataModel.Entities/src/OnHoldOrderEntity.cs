/*
 * Links an order key to an on-hold reason id; both are nullable Guids.
 */
namespace CYLATRO.WMS.CloudSync.DataModel.Entities;

public class OnHoldOrderEntity
{
    public Guid? OrderKey { get; set; }
    public Guid? OnHoldReasonId { get; set; }
}
