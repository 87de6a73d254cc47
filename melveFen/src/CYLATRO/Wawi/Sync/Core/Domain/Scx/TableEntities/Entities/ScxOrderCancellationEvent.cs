using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.TableEntities.Entities;

/// <summary>
/// The Wawi's answer to a channel's cancellation request, kept for SCX (SCX.tOrderCancellationEvent; in no file, written from
/// the cancellation that writes it; the table is chosen: prireTec/sql/Scx.Marktplatzverwaltung.sql).
/// </summary>
[Table("tOrderCancellationEvent", Schema = "SCX")]
public class ScxOrderCancellationEvent
{
    [Key]
    [Column("kOrderCancellationEvent")]
    public int Id { get; set; }

    [Column("cChannel")]
    public string Channel { get; set; }

    [Column("cSellerId")]
    public string SellerId { get; set; }

    [Column("cOrderCancellationRequestId")]
    public string OrderCancellationRequestId { get; set; }

    /// <summary>Accepted or denied (<c>ScxOrderCancellationEventType</c>).</summary>
    [Column("nType")]
    public byte Type { get; set; }

    [Column("cReason")]
    public string Reason { get; set; }

    [Column("kAuftrag")]
    public int? AuftragId { get; set; }
}
