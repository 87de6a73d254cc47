/*
 * Ties a view to its view model: the constructor stores both and hands the view model to the view,
 * and SetDatasource later swaps the model inside that same view model instance.
 */
using melveFen.ControllerClasses.MVCController.Interfaces;
using melveFen.Models.MVCModels.ViewModels;
using melveFen.Models.MVCModels.Views.Interfaces;

namespace melveFen.ControllerClasses.MVCController
{
    /// <summary>
    /// Hands its view model to its view; <see cref="SetDatasource"/> puts a model into the view model.
    /// </summary>
    public class ViewModelControllerBase<TViewModel, TModel> : IViewModelController<TViewModel, TModel>
        where TViewModel : BasicUserControlViewModel<TModel>
    {
        public ViewModelControllerBase(IViewWithViewModel<TViewModel> viewWithViewModel, TViewModel viewModel)
        {
            ViewWithViewModel = viewWithViewModel;
            ViewModel = viewModel;
            // The view and this controller share one view model instance, so SetDatasource changes
            // the model the view already holds.
            viewWithViewModel.ViewModel = viewModel;
        }

        public IViewWithViewModel<TViewModel> ViewWithViewModel { get; set; }

        public TViewModel ViewModel { get; set; }

        public virtual void SetDatasource(TModel model) => ViewModel.Model = model;
    }
}
