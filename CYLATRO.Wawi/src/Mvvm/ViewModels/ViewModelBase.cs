using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Threading;
using System.Threading.Tasks;

namespace CYLATRO.Mvvm.ViewModels
{
    /// <summary>
    /// Base of the view models of the newer WPF modules: property notification (from
    /// <see cref="CYLATRO.Mvvm.ViewModel.ViewModelBase"/>), a load step when the view opens, and save and close steps
    /// that the window service runs.
    /// </summary>
    public abstract class ViewModelBase : CYLATRO.Mvvm.ViewModel.ViewModelBase
    {
        private readonly List<INotifyCollectionChanged> _collections = new List<INotifyCollectionChanged>();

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

        protected virtual Task OnInitializeAsync(CancellationToken cancellationToken)
        {
            return Task.CompletedTask;
        }

        protected virtual void OnInitialized()
        {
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
        protected void RegisterCollection<T>(ObservableCollection<T> collection)
        {
            if (collection == null || _collections.Contains(collection))
            {
                return;
            }

            _collections.Add(collection);
            collection.CollectionChanged += (_, _) => RaisePropertyChanged(string.Empty);
        }
    }
}
