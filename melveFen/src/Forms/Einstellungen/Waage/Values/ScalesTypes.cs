/*
 * Enumerates the scale types a user can pick, each member tagged with a CYLATRODisplayName text
 * for display; Keine (0) stands for no scale, and the explicit numbers 0 to 6 fix each member's
 * integer value.
 */
using System.Diagnostics.CodeAnalysis;
using CYLATRO.Framework.Core.Tools.Attributes;

namespace melveFen.Forms.Einstellungen.Waage.Values;

[SuppressMessage ( "ReSharper", "InconsistentNaming" )]
public enum ScalesTypes
{
	[CYLATRODisplayName ( "keine" )] Keine = 0,
	[CYLATRODisplayName ( "PCE-SD Serie" )] ScalePceSdSeries = 1,
	[CYLATRODisplayName ( "PCE-PB Serie" )] ScalePcePbSeries = 2,
	[CYLATRODisplayName ( "PCE-WS 30" )] PscalePceWs30 = 3,
	[CYLATRODisplayName ( "PCE-EP P Serie" )] ScalePceEpPSerie = 4,
	[CYLATRODisplayName ( "KERN DE/FCB/FKT Serie" )] ScaleKernDeSerie = 5,
	[CYLATRODisplayName ( "Soehnle 30XX Serie" )] ScaleSoehnle30XXSerie = 6
}
