/*
 * Data bit counts for the scale's serial port.
 */
#region Using Directives

using System.Diagnostics.CodeAnalysis;
using CYLATRO.Framework.Core.Tools.Attributes;

#endregion

namespace melveFen.Forms.Einstellungen.Waage.Values;

[SuppressMessage("ReSharper", "InconsistentNaming")]
public enum Databits
{
    [CYLATRODisplayName("5")] Five = 5,
    [CYLATRODisplayName("6")] Six = 6,
    [CYLATRODisplayName("7")] Seven = 7,
    [CYLATRODisplayName("8")] Eight = 8
}
