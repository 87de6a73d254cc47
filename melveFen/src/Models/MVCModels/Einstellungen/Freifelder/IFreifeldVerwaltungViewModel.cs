/*
 * Change-notifying view model pairing a free-field browser with an editor, with methods to save
 * changes and validate to a string.
 */
using System.ComponentModel;

using melveFen.Forms.Einstellungen.Freifelder;

namespace melveFen.Models.MVCModels.Einstellungen.Freifelder
{
	public interface IFreifeldVerwaltungViewModel: INotifyPropertyChanged
	{
		IFreifeldBrowserViewModel FreifeldBrowserViewModel { get; set; }

		IFreifeldEditorViewModel FreifeldEditorViewModel { get; set; }

		void SaveChanges();
		
		string Validate();
	}
}
