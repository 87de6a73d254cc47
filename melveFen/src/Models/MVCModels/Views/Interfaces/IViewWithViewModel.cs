namespace melveFen.Models.MVCModels.Views.Interfaces
{
    /// <summary>
    /// A view that shows the view model it is handed.
    /// </summary>
    public interface IViewWithViewModel<TViewModel>
    {
        TViewModel ViewModel { get; set; }
    }
}
