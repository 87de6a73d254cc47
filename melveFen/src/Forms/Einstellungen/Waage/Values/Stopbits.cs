/*
 * Stop-bit options None, One and Two with explicit values 0, 1 and 2, each carrying a
 * CYLATRODisplayName label.
 */
using System.Diagnostics.CodeAnalysis;
using CYLATRO.Framework.Core.Tools.Attributes;

namespace melveFen.Forms.Einstellungen.Waage.Values;

[SuppressMessage ( "ReSharper", "InconsistentNaming" )]
public enum Stopbits
{
	[CYLATRODisplayName ( "None" )] None = 0,
	[CYLATRODisplayName ( "One" )] One = 1,
	[CYLATRODisplayName ( "Two" )] Two = 2
}
