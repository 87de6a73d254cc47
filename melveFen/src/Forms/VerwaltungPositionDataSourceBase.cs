/*
 * Supplies list view data for positions. Subclasses load rows against a cancellation token, and
 * each GetData call cancels the token of the call before it. Any PropertyChanged on the filter
 * ends in the DataChanged event, and so does an explicit Refresh, so listeners can reload.
 * Disposing releases only the latest token source.
 */
using System;
using System.Collections.Generic;
using melveFen.Classes.ListView;
using prireTec.BusinessLayer;
using System.Threading;

namespace melveFen.Forms
{
    /// <summary>
    /// Basisklasse für Datasourcen, welche Daten für Positionen liefert.
    /// <para>Implementiert einen Event</para>
    /// </summary>
    public abstract class VerwaltungPositionDataSourceBase<TViewModel, TFilter>
        : IDisposable, IListViewDataSource<TViewModel>
        where TFilter : FilterBase
    {
        private readonly TFilter _filter;
        private CancellationTokenSource _cancellationTokenSource;

        #region Constructor
        public VerwaltungPositionDataSourceBase(TFilter filter)
        {
            _filter = filter;

            // The handler ignores which property changed, so every filter change raises
            // DataChanged. A null filter fails here with NullReferenceException.
            this._filter.PropertyChanged += (sender, args) =>
            {
                RaiseDataChanged();
            };
        }
        #endregion

        public TFilter Filter
        {
            get { return _filter; }
        }

        /// <summary>
        /// Liefert -1.
        /// </summary>
        public int GetCount() => -1;

        #region IListViewDataSource<TViewModel> Members

        public event EventHandler<EventArgs> DataChanged;

        #endregion

        protected abstract IEnumerable<TViewModel> GetDataInternal(CancellationToken cancellationToken);

        public IEnumerable<TViewModel> GetData()
        {
            // Cancelling first tells a load that is still running from an earlier call to stop.
            _cancellationTokenSource?.Cancel();
            _cancellationTokenSource = new CancellationTokenSource();

            return GetDataInternal(_cancellationTokenSource.Token);
        }

        private void OnDataChanged(EventArgs args)
        {
            // With no subscribers, the null-conditional call does nothing.
            DataChanged?.Invoke(this, args);
        }

        private void RaiseDataChanged()
        {
            OnDataChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Feuert <see cref="DataChanged"/>.
        /// </summary>
        public void Refresh()
        {
            // Takes the same path as a filter change, so listeners cannot tell the two apart.
            RaiseDataChanged();
        }


        public void Dispose()
        {
            _cancellationTokenSource?.Dispose();
        }
    }
}
