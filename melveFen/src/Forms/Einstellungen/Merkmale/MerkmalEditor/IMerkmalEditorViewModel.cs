/*
 * View model contract for editing one Merkmal. It combines change notification, property
 * notification and database saving. It holds the repository, the IMerkmalEditorModel being edited,
 * and child view models for language values, display, group selection and images.
 */
using melveFen.Forms.Allgemein.SprachenWertEditor;
using prireTec.classes.Models;
using prireTec.classes.Models.Merkmale.MerkmalEditor;
using prireTec.Collections;
using System.ComponentModel;
using melveFen.Forms.Einstellungen.Merkmale.MerkmalBildEditor;
using melveFen.Forms.Einstellungen.Merkmale.MerkmalDarstellungEditor;
using melveFen.Forms.Einstellungen.Merkmale.MerkmalGruppenSelector;

namespace melveFen.Forms.Einstellungen.Merkmale.MerkmalEditor
{
    public interface IMerkmalEditorViewModel : ISupportsChangeNotification,
        INotifyPropertyChanged,
        ICanSaveToDatabase
    {
        ISprachenWertEditorViewModel SprachenWertEditorViewModel { get; set; }
        IMerkmalEditorRepository MerkmalWerteRepository { get; set; }
        IMerkmalEditorModel MerkmalEditorModel { get; set; }
        MerkmalDarstellungEditorViewModel MerkmalDarstellungEditorViewModel { get; set; }
        MerkmalGruppenSelectorViewModel MerkmalGruppenSelectorViewModel { get; set; }
        /// <summary>
        /// The only child view model on this interface without a setter.
        /// </summary>
        MerkmalBildEditorViewModel MerkmalBildEditorViewModel { get; }
        /// <summary>
        /// Takes no arguments and returns nothing.
        /// </summary>
        void ResetCache();
    }
}
