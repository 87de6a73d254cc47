/*
 * Connects one feature selector view with its view model. The constructor binds them.
 * setDatasource puts a group into the view model and hands the view model to the view again, whose
 * setter redraws it. The view model raises no change events, so that second assignment is how the
 * view learns of the new group.
 */
using prireTec.classes.Models.MerkmalGruppen;

namespace melveFen.Forms.Einstellungen.MerkmalGruppen.MerkmalSelector
{
    /// <summary>
    /// Puts the group chosen in the group list into the feature selector.
    /// </summary>
    public sealed class MerkmalSelectorController : IMerkmalSelectorController
    {
        public MerkmalSelectorController(IMerkmalSelectorView view, IMerkmalSelectorViewModel viewModel)
        {
            View = view;
            ViewModel = viewModel;
            View.ViewModel = viewModel;
        }

        public IMerkmalSelectorView? View { get; set; }

        public IMerkmalSelectorViewModel? ViewModel { get; set; }

        /// <summary>
        /// The form passes null when the shown group is deleted; the view then shows nothing and is
        /// locked.
        /// </summary>
        public void setDatasource(IMerkmalGruppeModel merkmal)
        {
            // Both are set by the constructor. If either is later set to null, this call changes
            // nothing.
            if (ViewModel == null || View == null)
                return;
            ViewModel.Gruppe = merkmal;
            // Reassigning the same view model is what makes the view redraw.
            View.ViewModel = ViewModel;
        }

        /// <summary>
        /// Only the view is disposed; the view model holds no resources.
        /// </summary>
        public void Dispose() => View?.Dispose();
    }
}
