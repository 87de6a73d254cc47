/*
 * Change-notifying view model contract that groups a FreifeldBrowserViewModel, an
 * IFreifeldEditorViewModel and a WarengruppenViewModel, each replaceable through a setter, with
 * validation that returns a string.
 */
using melveFen.Models.MVCModels.Einstellungen.Freifelder;
using System.ComponentModel;

namespace melveFen.Forms.Einstellungen.Freifelder
{
    public interface IFreifeldVerwaltungViewModel : INotifyPropertyChanged
    {
        string Validate();

        FreifeldBrowserViewModel FreifeldBrowserViewModel { get; set; }

        IFreifeldEditorViewModel FreifeldEditorViewModel { get; set; }

        WarengruppenViewModel WarengruppenViewModel { get; set; }

    }
}
