namespace melveFen.Forms.KonfigurationsGruppen.Services;

/// <summary>
/// Service for Konfigshop (Konfigurationsshop link) operations.
/// </summary>
internal interface IKonfigshopService
{
	/// <summary>
	/// Saves shop links for a Konfiggruppe by updating modified shops and inserting new ones.
	/// </summary>
	void SaveShopLinks ( int kKonfiggruppe );

	/// <summary>
	/// Deletes all shop links for a Konfiggruppe.
	/// </summary>
	void DeleteAllShopLinks ( int kKonfiggruppe );
}
