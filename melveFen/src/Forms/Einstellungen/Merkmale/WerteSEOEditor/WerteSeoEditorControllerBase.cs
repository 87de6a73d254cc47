/*
 * Updates the language key on the model behind an SEO editor view model, passing the view and view
 * model to the shared controller base.
 */
using melveFen.ControllerClasses.MVCController;
using melveFen.Forms.Allgemein.SEOEditor;
using melveFen.Models.MVCModels.Views.Interfaces;
using prireTec.classes.Models.Allgemein.SEOEditor;

namespace melveFen.Forms.Einstellungen.Merkmale.WerteSEOEditor;

internal sealed class WerteSeoEditorControllerBase : ViewModelControllerBase<SEOEditorViewModel, ISEOEditorModel>, ISEOEditorController
{
    public WerteSeoEditorControllerBase(IViewWithViewModel<SEOEditorViewModel> viewWithViewModel, SEOEditorViewModel viewModel) : base(viewWithViewModel, viewModel)
    {
    }

    public void ChangeSprachePK(int usedSprachePk)
    {
        // Assigns only when the key differs, so passing the current key again leaves the model
        // untouched.
        if (ViewModel.Model.SprachePK != usedSprachePk)
        {
            ViewModel.Model.SprachePK = usedSprachePk;
        }
    }
}
