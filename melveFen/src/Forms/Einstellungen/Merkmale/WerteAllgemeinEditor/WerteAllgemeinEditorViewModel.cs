/*
 * Empty view model that fixes the basic user-control view model to the general values editor model
 * interface.
 */
using melveFen.Models.MVCModels.ViewModels;
using prireTec.classes.Models.Merkmale.WerteAllgemeinEditor;

namespace melveFen.Forms.Einstellungen.Merkmale.WerteAllgemeinEditor
{
    public class WerteAllgemeinEditorViewModel : BasicUserControlViewModel<IWerteAllgemeinEditorModel>
    {
    }
}
