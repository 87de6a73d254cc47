/*
 * Holds database column name strings for Konfigurationsgruppen, grouped by table in nested static
 * classes, so code can refer to a column through one constant instead of a repeated literal.
 * Identical strings such as kKonfigitem or kKonfiggruppe are declared separately in each table
 * class, so changing one copy leaves the others untouched.
 */
using System.Diagnostics.CodeAnalysis;

namespace melveFen.Forms.KonfigurationsGruppen.Constants;

/// <summary>
/// Database column name constants for Konfigurationsgruppen.
/// </summary>
[SuppressMessage ( "ReSharper", "InconsistentNaming" )]
[SuppressMessage ( "ReSharper", "IdentifierTypo" )]
internal static class DatabaseColumnNames
{
	/// <summary>
	/// Article columns; Konfigitem declares its own kArtikel with the same string.
	/// </summary>
	public static class Artikel
	{
		public const string kArtikel = "kArtikel";
		public const string cArtNr = "cArtNr";
		public const string cName = "cName";
		public const string fVKNetto = "fVKNetto";
		public const string kSteuerklasse = "kSteuerklasse";
	}

	public static class Konfiggruppe
	{
		public const string kKonfiggruppe = "kKonfiggruppe";
		public const string nTyp = "nTyp";
		public const string nSort = "nSort";
		public const string cKommentar = "cKommentar";
	}

	/// <summary>
	/// Besides its own key, each item row carries kKonfiggruppe and kArtikel, the same strings as
	/// the keys in Konfiggruppe and Artikel.
	/// </summary>
	public static class Konfigitem
	{
		public const string kKonfigitem = "kKonfigitem";
		public const string kKonfiggruppe = "kKonfiggruppe";
		public const string kArtikel = "kArtikel";
		public const string nPosTyp = "nPosTyp";
		public const string bSelektiert = "bSelektiert";
		public const string bEmpfohlen = "bEmpfohlen";
		public const string bName = "bName";
		public const string bPreis = "bPreis";
		public const string bRabatt = "bRabatt";
		public const string bZuschlag = "bZuschlag";
		public const string bIgnoreMultiplier = "bIgnoreMultiplier";
		public const string fMin = "fMin";
		public const string fMax = "fMax";
		public const string fInitial = "fInitial";
		public const string nSort = "nSort";
		public const string fStandardpreis = "fStandardpreis";
	}

	/// <summary>
	/// Price columns: besides kKonfigitem, a row has customer group, tax class, type and shop keys
	/// plus the price itself.
	/// </summary>
	public static class Konfigitempreis
	{
		public const string kKonfigitem = "kKonfigitem";
		public const string kKundengruppe = "kKundengruppe";
		public const string kSteuerklasse = "kSteuerklasse";
		public const string nTyp = "nTyp";
		public const string kShop = "kShop";
		public const string fPreis = "fPreis";
	}

	/// <summary>
	/// Language columns holding a name and description per kKonfigitem and kSprache.
	/// </summary>
	public static class Konfigitemsprache
	{
		public const string kKonfigitem = "kKonfigitem";
		public const string kSprache = "kSprache";
		public const string cName = "cName";
		public const string cBeschreibung = "cBeschreibung";
	}

	/// <summary>
	/// Shop link columns tying a kKonfiggruppe to a kShop.
	/// </summary>
	public static class Konfigshop
	{
		public const string kKonfiggruppe = "kKonfiggruppe";
		public const string kShop = "kShop";
		public const string cInet = "cInet";
		public const string cDelInet = "cDelInet";
	}

	public static class Shop
	{
		public const string kShop = "kShop";
		public const string cName = "cName";
	}

	public static class Sprache
	{
		public const string kSprache = "kSprache";
		public const string nStandard = "nStandard";
	}

	/// <summary>
	/// Not column names but the literal strings Y and N, named Yes and No.
	/// </summary>
	public static class Values
	{
		public const string Yes = "Y";
		public const string No = "N";
	}
}
