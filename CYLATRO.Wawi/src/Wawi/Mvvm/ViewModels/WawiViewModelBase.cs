using System;
using CYLATRO.Mvvm.ViewModel;
using CYLATRO.Wawi.Contracts.Dialog;

namespace CYLATRO.Wawi.Mvvm.ViewModels
{
    /// <summary>
    /// A view model of the desktop program that its host closes: it agrees to close unless a subclass says
    /// otherwise, and <see cref="Close" /> runs <see cref="OnClosed" />, then the cleanup.
    /// </summary>
    public abstract class WawiViewModelBase : ViewModelBase, IWawiViewModel, ICloseAware, IRequestClose
    {
        public event EventHandler<CloseEventArgs> RequestClose;

        public virtual void ConfirmClosing(Action<bool> continuation)
        {
            continuation(true);
        }

        public void Close()
        {
            OnClosed();
            Cleanup();
        }

        protected virtual void OnClosed()
        {
        }
    }
}
