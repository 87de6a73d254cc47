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

    /// <summary>Items created in the Wawi from what the step received (the SCX order creation); they count as received.</summary>
    Create = 8,
}
