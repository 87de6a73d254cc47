using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.CustomRepository.Entity;

/// <summary>
/// What the status update needs to know of an accepted SCX order (in no file, written from its caller): the Wawi's order,
/// whether it still waits (Verkauf.tAuftrag.nPending) and whether its addresses are there (Verkauf.tAuftragAdresse).
/// </summary>
public class ScxOrderPendingEntity
{
    [Column("cExterneAuftragsnummer")]
    public string OrderId { get; set; }

    [Column("kAuftrag")]
    public int AuftragId { get; set; }

    [Column("nPending")]
    public bool IsPending { get; set; }

    [Column("nAdressenVorhanden")]
    public bool AdressenVorhanden { get; set; }
}
