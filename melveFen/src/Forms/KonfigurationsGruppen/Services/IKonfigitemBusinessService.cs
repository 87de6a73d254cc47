namespace melveFen.Forms.KonfigurationsGruppen.Services;

/// <summary>
/// High-level business operations for Konfigitem serving as orchestrator for data access services.
/// </summary>
internal interface IKonfigitemBusinessService
{
	/// <summary>
	/// Loads a Konfigitem and converts it to view-ready data.
	/// </summary>
	KonfigitemData LoadKonfigitem ( int kKonfigitem );

	/// <summary>
	/// Saves a complete Konfigitem including all related data (prices, languages).
	/// </summary>
	int SaveKonfigitem ( KonfigitemData data, bool isUpdate );

	/// <summary>
	/// Validates that all required fields are properly filled.
	/// </summary>
	bool ValidateKonfigitem ( KonfigitemData data, int standardLanguageId );
}
