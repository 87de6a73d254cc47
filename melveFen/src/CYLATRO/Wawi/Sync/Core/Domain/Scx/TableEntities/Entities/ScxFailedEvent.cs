namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.TableEntities.Entities;

/// <summary>
/// An SCX event that the Wawi could not take yet (SCX.tFailedEvent; in no file, written from the return service that keeps
/// them; the table is chosen: prireTec/sql/Scx.Marktplatzverwaltung.sql): the event as JSON, of which kind
/// (<see cref="ApiNames"/>), and how often it was tried again.
/// </summary>
public class ScxFailedEvent
{
    public int Id { get; set; }

    public string EventId { get; set; }

    public string Json { get; set; }

    public byte ApiType { get; set; }

    public int Count { get; set; }
}
