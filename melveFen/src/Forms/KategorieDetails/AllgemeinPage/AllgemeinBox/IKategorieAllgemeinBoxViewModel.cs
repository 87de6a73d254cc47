/*
 * View model for a category's general box: editable Bezeichnung and Sortierung, read-only
 * PfadComplete and KategorieId, with change notification and validation support.
 */
using System.ComponentModel;
using melveFen.Models.MVCModels.ViewModels.Interfaces;

namespace melveFen.Forms.KategorieDetails.AllgemeinPage.AllgemeinBox;

public interface IKategorieAllgemeinBoxViewModel : INotifyPropertyChanged, IViewModelSupportsValidation
{
	string PfadComplete { get; }
	string Bezeichnung { get; set; }
	int Sortierung { get; set; }
	int KategorieId { get; }
}
