using CYLATRO.Mvvm.ViewModels;

namespace CYLATRO.Mvvm.ViewModel
{
    /// <summary>
    /// The base of the view models of the older kind.
    /// </summary>
    public abstract class DeprecatedViewModelBase : ViewModelBase, IDeprecatedViewModel
    {
    }
}
