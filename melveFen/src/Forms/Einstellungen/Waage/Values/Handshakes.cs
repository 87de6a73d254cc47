/*
 * Handshake options for the scale's serial port, each shown by a display name.
 */
#region Using Directives

using System.Diagnostics.CodeAnalysis;
using CYLATRO.Framework.Core.Tools.Attributes;

#endregion

namespace melveFen.Forms.Einstellungen.Waage.Values;

[SuppressMessage("ReSharper", "InconsistentNaming")]
public enum Handshakes
{
    [CYLATRODisplayName("None")] None,
    [CYLATRODisplayName("RequestToSend")] RequestToSend,
    [CYLATRODisplayName("XOnXOff")] XOnXoff
}
