/*
 * Parity options for the scale's serial port, each shown by a display name.
 */
#region Using Directives

using CYLATRO.Framework.Core.Tools.Attributes;

#endregion

namespace melveFen.Forms.Einstellungen.Waage.Values;

/// <summary>
/// The implicit values run from None = 0 to Space = 4, so an unset Paritys value is None.
/// </summary>
public enum Paritys
{
    [CYLATRODisplayName("None")] None,
    [CYLATRODisplayName("Even")] Even,
    [CYLATRODisplayName("Mark")] Mark,
    [CYLATRODisplayName("Odd")] Odd,
    [CYLATRODisplayName("Space")] Space
}
