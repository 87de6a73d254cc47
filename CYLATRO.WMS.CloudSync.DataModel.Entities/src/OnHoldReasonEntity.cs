/*
 * Lookup row mapping a reason id to its name, which starts empty.
 */
namespace CYLATRO.WMS.CloudSync.DataModel.Entities;

public class OnHoldReasonEntity
{
    public Guid? Id { get; set; }
    public string Name { get; set; } = string.Empty;
}
