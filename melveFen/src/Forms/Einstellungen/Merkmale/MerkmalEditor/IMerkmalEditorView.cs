/*
 * View contract for the Merkmal editor. Besides its nullable view model, it exposes read-only
 * sub-views for language values, display settings, group selection and images.
 */
using melveFen.Forms.Allgemein.SprachenWertEditor;
using melveFen.Forms.Einstellungen.Merkmale.MerkmalBildEditor;
using melveFen.Forms.Einstellungen.Merkmale.MerkmalDarstellungEditor;
using melveFen.Forms.Einstellungen.Merkmale.MerkmalGruppenSelector;
using melveFen.Models.MVCModels.Views.Interfaces;

namespace melveFen.Forms.Einstellungen.Merkmale.MerkmalEditor
{
    public interface IMerkmalEditorView
    {
        IMerkmalEditorViewModel? ViewModel { get; set; }
        ISprachenWertEditorView SprachenWertEditorView { get; }
        /// <summary>
        /// Typed through the generic IViewWithViewModel interface, whereas the group selector and
        /// image editor below are concrete classes.
        /// </summary>
        IViewWithViewModel<MerkmalDarstellungEditorViewModel> MerkmalDarstellungEditorViewWithViewModel { get; }
        MerkmalGruppenSelectorViewWithViewModel MerkmalGruppenSelectorViewWithViewModel { get; }
        MerkmalBildEditorViewWithViewModel MerkmalBildEditorViewWithViewModel { get; }
    }
}
