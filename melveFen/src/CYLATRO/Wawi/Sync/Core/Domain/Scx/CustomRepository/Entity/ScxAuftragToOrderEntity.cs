using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.CustomRepository.Entity;

/// <summary>The SCX order (SCX.tOrder) kept beside a Wawi order.</summary>
public class ScxAuftragToOrderEntity
{
    [Column("kAuftrag")]
    public int AuftragId { get; set; }

    [Column("kOrder")]
    public int OrderId { get; set; }
}
