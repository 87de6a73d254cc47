using CYLATRO.Infrastructure.Ioc;

namespace CYLATRO.Wawi.Mvvm.ViewModels
{
    /// <summary>
    /// Resolves view models from the container of the desktop program, each registration as it was registered.
    /// </summary>
    public class ViewModelLocator : IViewModelLocator
    {
        public T ResolveViewModel<T>()
        {
            return DiContainer.Instance.GetInstance<T>();
        }
    }
}
