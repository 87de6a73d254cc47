/*
 * Internal view-model contract for one AuslieferungAuftrag: exposes its model, customer id,
 * positions and packages, and notifies bindings of property changes.
 */
using System.ComponentModel;
using melveFen.Classes.Versand.Auslieferung.Auftrag;
using melveFen.Forms.Versand.Auslieferung.Models;

namespace melveFen.Forms.Versand.Auslieferung.Auftrag.Picken.Models;

internal interface IAuslieferungVorgangViewModel : INotifyPropertyChanged
{
	public AuslieferungAuftrag Model { get; }

	public int KundeId { get; }

	int Id { get; }

	BindingList<IAuslieferungVorgangspositionViewModel> Positionen { get; }

	/// <summary>
	/// Write-only: callers can set the mark but cannot read it back through this contract.
	/// </summary>
	bool IstMarkiert { set; }

	bool IsValid { get; }

	AuslieferungPaketViewModelBindingList Pakete { get; }

	/// <summary>
	/// prüft, ob sich der artikel in einer der positionen befindet
	/// </summary>
	bool ContainsArtikel(int artikelId);
}
