using System.Collections.Generic;
using melveFen.Classes.Tools;

namespace melveFen.Forms.KonfigurationsGruppen.Services;

/// <summary>
/// Abstraction for Konfigitem price management.
/// </summary>
internal interface IKonfigitemPreisService
{
	/// <summary>
	/// Saves price items for a Konfigitem, including tax conversion.
	/// Caller must decide whether to delete existing prices beforehand via DeleteAllPrices.
	/// </summary>
	void SavePrices ( int kKonfigitem, Dictionary<int, List<PreisItemKonfig>> priceItems, bool priceFromArtikel );

	/// <summary>
	/// Deletes all price items for a Konfigitem.
	/// </summary>
	void DeleteAllPrices ( int kKonfigitem );
}
