using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace CYLATRO.Mvvm.ViewModels
{
    /// <summary>
    /// Base of the view models of the newer WPF modules: property notification (from
    /// <see cref="CYLATRO.Mvvm.ViewModel.ViewModelBase"/>), a load step when the view opens, and save and close steps
    /// that the window service runs; validation rules per property (<see cref="ViewModelValidationBase"/>).
    /// </summary>
    public abstract class ViewModelBase : ViewModelValidationBase
    {
        private readonly List<INotifyCollectionChanged> _collections = new List<INotifyCollectionChanged>();

        /// <summary>
        /// The view model asks its window to close, confirmed (true) or not.
        /// </summary>
        public event EventHandler<bool> WindowCloseRequested;

        public bool IsInitialized { get; private set; }

        /// <summary>
        /// Loads the view model once: <see cref="OnInitializeAsync"/>, then <see cref="OnInitialized"/>.
        /// </summary>
        public async Task InitializeAsync(CancellationToken cancellationToken = default)
        {
            if (IsInitialized)
            {
                return;
            }

            await OnInitializeAsync(cancellationToken).ConfigureAwait(true);
            IsInitialized = true;
            OnInitialized();
        }

        /// <summary>
        /// Saves what the view edited; false keeps the view open.
        /// </summary>
        public Task<bool> SaveAsync(CancellationToken cancellationToken = default)
        {
            return OnSaveAsync(cancellationToken);
        }

        /// <summary>
        /// Runs when the view closes.
        /// </summary>
        public Task CloseAsync(CancellationToken cancellationToken = default)
        {
            return OnCloseAsync(cancellationToken);
        }

        /// <summary>
        /// Asks the window to close, confirmed or not.
        /// </summary>
        protected Task CloseAsync(bool result, CancellationToken cancellationToken)
        {
            WindowCloseRequested?.Invoke(this, result);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Saves, and asks the window to close when the save succeeded.
        /// </summary>
        protected async Task SaveAndCloseAsync(CancellationToken cancellationToken)
        {
            if (await SaveAsync(cancellationToken).ConfigureAwait(true))
            {
                await CloseAsync(true, cancellationToken).ConfigureAwait(true);
            }
        }

        protected virtual Task OnInitializeAsync(CancellationToken cancellationToken)
        {
            return Task.CompletedTask;
        }

        protected virtual void OnInitialized()
        {
        }

        /// <summary>
        /// Asked when the view is closed without confirming; false keeps it open.
        /// </summary>
        public Task<bool> CancelAsync(CancellationToken cancellationToken = default)
        {
            return OnCancelAsync(cancellationToken);
        }

        protected virtual Task<bool> OnCancelAsync(CancellationToken cancellationToken)
        {
            return Task.FromResult(true);
        }

        protected virtual Task<bool> OnSaveAsync(CancellationToken cancellationToken)
        {
            return Task.FromResult(true);
        }

        protected virtual Task OnCloseAsync(CancellationToken cancellationToken)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Watches a collection the view shows: a change of its items is raised as a change of the view model.
        /// </summary>
        protected void RegisterCollection(IEnumerable collection)
        {
            if (!(collection is INotifyCollectionChanged observable) || _collections.Contains(observable))
            {
                return;
            }

            _collections.Add(observable);
            observable.CollectionChanged += (_, _) => RaisePropertyChanged(string.Empty);
        }
    }
}
