using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.CustomRepository.Entity;

/// <summary>
/// A custom field of the Wawi (dbo.tAttribut) that the SCX order creation sets on an order (in no file, written from its
/// caller): its key and its group.
/// </summary>
public class ScxWawiAttributeEntity
{
    [Column("kAttribut")]
    public int AttributeId { get; set; }

    [Column("cGruppeName")]
    public string Group { get; set; }
}
