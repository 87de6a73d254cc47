using System;

namespace CYLATRO.Wawi.Sync.Core.Services;

/// <summary>
/// The directions a sync step works in; a step may work in several.
/// </summary>
[Flags]
public enum SyncStepMode
{
    NONE = 0,
    EMPFANGEN = 1,
    GESENDET = 2,
    DELETE = 4,
}
