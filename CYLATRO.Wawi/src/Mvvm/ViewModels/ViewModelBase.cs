using System;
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
    /// that the window service runs; validation rules per property.
    /// </summary>
    public abstract class ViewModelBase : CYLATRO.Mvvm.ViewModel.ViewModelBase, IDataErrorInfo
    {
        private readonly List<INotifyCollectionChanged> _collections = new List<INotifyCollectionChanged>();
        private readonly List<Func<string, PropertyValidationResult>> _validationRules = new List<Func<string, PropertyValidationResult>>();
        private readonly Dictionary<string, string> _errors = new Dictionary<string, string>();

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

        protected virtual Task<bool> OnSaveAsync(CancellationToken cancellationToken)
        {
            return Task.FromResult(true);
        }

        protected virtual Task OnCloseAsync(CancellationToken cancellationToken)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Adds a rule that checks the property whose name it is given.
        /// </summary>
        protected void AddValidationRule(Func<string, PropertyValidationResult> rule)
        {
            _validationRules.Add(rule);
        }

        /// <summary>
        /// Checks every property with the rules; true when none fails.
        /// </summary>
        public bool Validate()
        {
            _errors.Clear();
            foreach (var property in GetType().GetProperties().Select(p => p.Name))
            {
                ValidateProperty(property);
            }

            return _errors.Count == 0;
        }

        string IDataErrorInfo.Error => string.Join(Environment.NewLine, _errors.Values);

        string IDataErrorInfo.this[string columnName] => ValidateProperty(columnName);

        private string ValidateProperty(string propertyName)
        {
            _errors.Remove(propertyName);
            var failed = _validationRules.Select(rule => rule(propertyName)).FirstOrDefault(r => r != null && !r.IsValid);
            if (failed != null)
            {
                _errors[propertyName] = failed.ErrorMessage;
            }

            return failed?.ErrorMessage;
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
