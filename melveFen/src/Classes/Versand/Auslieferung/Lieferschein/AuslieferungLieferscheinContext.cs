using System;
using System.Collections.Generic;

namespace melveFen.Classes.Versand.Auslieferung.Lieferschein;

/// <summary>
/// The delivery notes the delivery engine's note window is to show, and how (<see cref="LieferscheinContextSerializationContext.Versendet"/>:
/// all parcels shipped, the note can be added to; <see cref="LieferscheinContextSerializationContext.Offen"/>: not yet).
/// </summary>
public sealed class AuslieferungLieferscheinContext : IDisposable
{
    public AuslieferungLieferscheinContext(List<int> lieferscheine, LieferscheinContextSerializationContext modus)
    {
        Lieferscheine = lieferscheine;
        Modus = modus;
    }

    public List<int> Lieferscheine { get; }

    public LieferscheinContextSerializationContext Modus { get; }

    /// <summary>Holds only the notes' keys, no connection or lock: there is nothing to release.</summary>
    public void Dispose()
    {
    }
}
