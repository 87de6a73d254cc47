/*
 * Internal controller contract that links an IMerkmalEditorRepository, a nullable view model and a
 * view, with SetDatasource taking the IMerkmalEditorModel to edit.
 */
using prireTec.classes.Models.Merkmale.MerkmalEditor;

namespace melveFen.Forms.Einstellungen.Merkmale.MerkmalEditor
{
    internal interface IMerkmalEditorController
    {
        IMerkmalEditorRepository Repository { get; set; }

        IMerkmalEditorViewModel? ViewModel { get; set; }
        IMerkmalEditorView View { get; set; }

        void SetDatasource(IMerkmalEditorModel merkmal);
    }
}
