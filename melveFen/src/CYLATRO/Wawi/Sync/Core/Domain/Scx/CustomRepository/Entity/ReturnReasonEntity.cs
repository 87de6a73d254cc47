using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.CustomRepository.Entity;

/// <summary>A Wawi return reason (dbo.tRMGrund) and the channels' reason it stands for (tRMGrund.cScxMapping, chosen).</summary>
public class ReturnReasonEntity
{
    [Column("kRMGrund")]
    public int RMGrundId { get; set; }

    [Column("cScxMapping")]
    public string ReturnReason { get; set; }
}
