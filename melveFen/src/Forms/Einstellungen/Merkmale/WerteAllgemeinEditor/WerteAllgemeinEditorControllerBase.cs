/*
 * Controller for the general values editor that lets a caller switch the language key held in the
 * view model's model.
 */
using melveFen.ControllerClasses.MVCController;
using melveFen.Models.MVCModels.Views.Interfaces;
using prireTec.classes.Models.Merkmale.WerteAllgemeinEditor;

namespace melveFen.Forms.Einstellungen.Merkmale.WerteAllgemeinEditor
{
    internal class WerteAllgemeinEditorControllerBase(
        IViewWithViewModel<WerteAllgemeinEditorViewModel> viewWithViewModel,
        WerteAllgemeinEditorViewModel viewModel)
        : ViewModelControllerBase<WerteAllgemeinEditorViewModel, IWerteAllgemeinEditorModel>(viewWithViewModel,
            viewModel)
    {
        /// <summary>
        /// Stores the given key on ViewModel.Model exactly as passed, so any int, including zero or
        /// negative, is accepted.
        /// </summary>
        public void ChangeSprachePk(int usedSprachePk) => ViewModel.Model.SprachePK = usedSprachePk;
    }
}
