namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.TableEntities.Entities;

/// <summary>
/// A channel's return and the Wawi's return created for it (SCX.tOrderReturnMapping; in no file, written from the return
/// service; the table is chosen: prireTec/sql/Scx.Marktplatzverwaltung.sql).
/// </summary>
public class ScxOrderReturnMapping
{
    /// <summary>The SCX order (SCX.tOrder.kOrder).</summary>
    public int OrderId { get; set; }

    public int RMRetoureId { get; set; }

    public string ChannelReturnId { get; set; }
}
