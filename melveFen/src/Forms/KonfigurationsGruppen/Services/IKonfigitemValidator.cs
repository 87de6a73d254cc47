using System.Collections.Generic;

namespace melveFen.Forms.KonfigurationsGruppen.Services;

/// <summary>
/// Abstraction for Konfigitem validation logic.
/// </summary>
internal interface IKonfigitemValidator
{
	/// <summary>
	/// Validates that all required language fields are filled.
	/// </summary>
	bool Validate ( List<LangItem> langItems, int standardLanguageId, bool nameFromArtikel );
}
