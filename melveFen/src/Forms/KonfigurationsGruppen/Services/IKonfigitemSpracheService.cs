using System.Collections.Generic;

namespace melveFen.Forms.KonfigurationsGruppen.Services;

/// <summary>
/// Abstraction for Konfigitem language management.
/// </summary>
internal interface IKonfigitemSpracheService
{
	/// <summary>
	/// Loads language items for a Konfigitem.
	/// </summary>
	void LoadLanguageItems ( int kKonfigitem, List<LangItem> langItems );

	/// <summary>
	/// Saves language items for a Konfigitem.
	/// </summary>
	void SaveLanguageItems ( int kKonfigitem, List<LangItem> langItems );

	/// <summary>
	/// Deletes all language items for a Konfigitem.
	/// </summary>
	void DeleteAllLanguageItems ( int kKonfigitem );
}
