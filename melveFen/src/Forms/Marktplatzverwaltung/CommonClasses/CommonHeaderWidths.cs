/*
 * Integer width constants keyed by header name, shared across Marktplatzverwaltung forms; being
 * const, their values are copied into each use at compile time, so uses change only after a
 * rebuild.
 */
namespace melveFen.Forms.Marktplatzverwaltung.CommonClasses;

internal static class CommonHeaderWidths
{
	// Headers
	internal const int Plattform = 70;
	internal const int Artikelnummer = 100;
	internal const int Waehrung = 40;
	internal const int Preis = 50;
	internal const int Email = 100;
	internal const int InterneNummer = 100;
	internal const int Angebotsnummer = 100;
	internal const int Verfuegbar = 100;
	internal const int EbayKonto = 100;
	internal const int Zusatzoptionen = 100;
	internal const int ShortName = 100;
	/// <summary>
	/// LongName and LongMessage share 325, the widest entries here.
	/// </summary>
	internal const int LongName = 325;
	internal const int ShortMessage = 170;
	internal const int LongMessage = 325;
	internal const int DateTime = 125;
}
