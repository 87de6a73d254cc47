using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.Entities;

/// <summary>A Wawi order position whose SCX line is marked to have its taxes determined again (in no file; the name is chosen).</summary>
public class OrderItemRecalculateTaxEntity
{
    [Column("kAuftrag")]
    public int AuftragId { get; set; }

    [Column("kAuftragPosition")]
    public int AuftragPositionId { get; set; }
}
