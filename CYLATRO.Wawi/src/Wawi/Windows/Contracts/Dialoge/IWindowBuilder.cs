using System;
using System.Threading;
using System.Threading.Tasks;

namespace CYLATRO.Wawi.Windows.Contracts.Dialoge
{
    /// <summary>
    /// Sets up the window of a view model and shows it.
    /// </summary>
    public interface IWindowBuilder<TViewModel>
    {
        IWindowBuilder<TViewModel> InitFunc(Action<TViewModel> init);

        IWindowBuilder<TViewModel> InitFunc(Func<TViewModel, Task> init);

        IWindowBuilder<TViewModel> WithActiveWindowAsOwner();

        Task<WindowResult<TViewModel>> ShowAsync(ShowMode showMode, CancellationToken cancellationToken = default);

        WindowResult<TViewModel> ShowModal();

        /// <summary>
        /// Shows the window without waiting for it.
        /// </summary>
        Task ShowModeless(CancellationToken cancellationToken = default);
    }
}
