using CYLATRO.Mvvm.ViewModel;

namespace CYLATRO.Wawi.Mvvm.ViewModels
{
    /// <summary>
    /// A view model of the desktop program.
    /// </summary>
    public interface IWawiViewModel : IViewModel, ICleanup
    {
    }
}
