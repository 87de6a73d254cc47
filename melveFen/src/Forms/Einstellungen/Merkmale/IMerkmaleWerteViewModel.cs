/*
 * Top-level view model contract for the Merkmal and value screen. It combines database saving,
 * change notification and property notification, and holds nullable child view models for the
 * selector, the value editor and the Merkmal editor.
 */
using prireTec.classes.Models;
using prireTec.Collections;
using System.ComponentModel;
using melveFen.Forms.Einstellungen.Merkmale.MerkmalEditor;
using melveFen.Forms.Einstellungen.Merkmale.MerkmaleWerteSelector;
using melveFen.Forms.Einstellungen.Merkmale.WerteEditor;
using melveFen.Forms.Einstellungen.MerkmalGruppen;

namespace melveFen.Forms.Einstellungen.Merkmale
{
    public interface IMerkmaleWerteViewModel : ICanSaveToDatabase,
        ISupportsChangeNotification,
        INotifyPropertyChanged
    {

        IMerkmalWerteSelectorViewModel? MerkmalWerteSelectorViewModel { get; set; }
        IWerteEditorViewModel? WerteEditorViewModel { get; set; }
        IMerkmalEditorViewModel? MerkmalEditorViewModel { get; set; }

        /// <summary>
        /// Unlike the three child view models above, this group view model has no setter.
        /// </summary>
        IMerkmalGruppenViewModel? MerkmalGruppenViewModel { get; }
    }
}
