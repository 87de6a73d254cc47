/*
 * Binds a view model to its view and fills it from a model. Because TModel is contravariant, a
 * controller declared for a base model type can serve derived models.
 */
using melveFen.Models.MVCModels.ViewModels.Interfaces;
using melveFen.Models.MVCModels.Views.Interfaces;

namespace melveFen.ControllerClasses.MVCController.Interfaces;

public interface IViewModelController<TViewModel, in TModel> 
    where TViewModel: IBasicViewModel<TModel> 
{
    IViewWithViewModel<TViewModel> ViewWithViewModel { get; set; }
    TViewModel ViewModel { get; set; }
    void SetDatasource(TModel model);
}
