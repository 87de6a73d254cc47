using System.ComponentModel;

namespace melveFen.Forms.KategorieDetails;

/// <summary>
/// Gibt an, was beim Speichern einer Kategorie in den verbundenen Shops mit den dort jeweils
/// zugeordneten Artikeln getan werden soll.
/// </summary>
/// <remarks>Die Werte ergeben sich aus der Datenbanktabelle tKategorieShopArtikelAktion.</remarks>
public enum KategorieShopArtikelAktion
{
	/// <summary>
	/// Zero means leave the shop articles unchanged. It is also the default value of an unset
	/// field.
	/// </summary>
	[Description ( "Keine Änderung" )] Undefined = 0,

	/// <summary>
	/// The values 1, 3 and 5 come from the database table tKategorieShopArtikelAktion. They must
	/// match its rows, so do not renumber them to close the gaps.
	/// </summary>
	[Description ( "Alle Artikel der Kategorie" )]
	AlleArtikelDerKategorie = 1,

	[Description ( "Alle Unterkategorien/Artikel" )]
	AlleUnterkategorienUndArtikel = 3,

	[Description ( "Löschen (alle Unterkategorien/Artikel)" )]
	Loeschen = 5
}
