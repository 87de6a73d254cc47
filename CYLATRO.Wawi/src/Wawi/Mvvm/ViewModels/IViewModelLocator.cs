namespace CYLATRO.Wawi.Mvvm.ViewModels
{
    /// <summary>
    /// Hands out the registered view models.
    /// </summary>
    public interface IViewModelLocator
    {
        T ResolveViewModel<T>();
    }
}
