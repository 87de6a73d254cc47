/*
 * Internal controller contract that pairs a nullable value editor view model with its view, plus
 * SetDatasource taking the IWerteEditorModel to edit.
 */
using prireTec.classes.Models.Merkmale.WerteEditor;

namespace melveFen.Forms.Einstellungen.Merkmale.WerteEditor
{
    internal interface IWerteEditorController
    {
        IWerteEditorViewModel? ViewModel { get; set; }
        IWerteEditorViewWithViewModel? ViewWithViewModel { get; set; }

        void SetDatasource(IWerteEditorModel merkmalwert);
    }
}
