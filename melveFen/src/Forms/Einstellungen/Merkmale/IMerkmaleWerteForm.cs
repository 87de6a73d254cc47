/*
 * Form contract for editing Merkmale and their values. It has three read-only, nullable views
 * (selector, Merkmal editor and value editor) and a settable, nullable IMerkmaleWerteViewModel.
 */
using melveFen.Forms.Einstellungen.Merkmale.MerkmalEditor;
using melveFen.Forms.Einstellungen.Merkmale.MerkmaleWerteSelector;
using melveFen.Forms.Einstellungen.Merkmale.WerteEditor;

namespace melveFen.Forms.Einstellungen.Merkmale
{
    public interface IMerkmaleWerteForm
    {
        IMerkmalWerteSelectorView? MerkmalWerteSelectorView { get; }
        IMerkmalEditorView? MerkmalEditorView { get; }
        IWerteEditorViewWithViewModel? WerteEditorViewWithViewModel { get; }
        IMerkmaleWerteViewModel? WerteViewModel { get; set; }
    }
}
