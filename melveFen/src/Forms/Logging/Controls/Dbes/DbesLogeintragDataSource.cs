/*
 * Supplies DBES log entries to the list view through IListViewDataSource: GetData and GetCount
 * query the repository with the current Filter, and DataChanged tells consumers to load again. Any
 * property change on the filter, or an explicit Refresh, raises DataChanged, so the next reads use
 * the new filter values. The filter is built once per instance from the given accounts and is
 * exposed as a setting named Filter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Framework.Core.Tools.Serialization.Settings;
using melveFen.Classes.ListView;
using prireTec;
using prireTec.BusinessLayer;
using prireTec.BusinessLayer.Logging.Sync;
using prireTec.DbaLayer.Logging.Sync.Repository;

namespace melveFen.Forms.Logging.Controls.Dbes
{
    public class DbesLogeintragDataSource : IListViewDataSource<DbesLogeintragItem>
    {
        private readonly DbesLogeintragRepository _repository;
        private readonly IDatabaseConnection _connection;

        public DbesLogeintragDataSource( IEnumerable<FilterKonto> alleKonten )
            : this( alleKonten, new DatabaseConnection( DB.ConnectionFactory(), true ) )
        {
        }

        public DbesLogeintragDataSource( IEnumerable<FilterKonto> alleKonten, IDatabaseConnection connection )
        {
            Filter = new DbesLogeintragFilter( alleKonten );
            Filter.PropertyChanged += FilterOnPropertyChanged;
            _connection = connection;
            _repository = new DbesLogeintragRepository( _connection );
        }

        public void Refresh()
        {
            RaiseDataChanged();
        }

        public event EventHandler<EventArgs> DataChanged;

        [IsSetting( "Filter" )]
        public DbesLogeintragFilter Filter { get; }

        private void FilterOnPropertyChanged( object sender, PropertyChangedEventArgs propertyChangedEventArgs )
        {
            Refresh();
        }

        private void OnDataChanged( EventArgs args )
        {
            DataChanged?.Invoke( this, args );
        }

        private void RaiseDataChanged()
        {
            OnDataChanged( EventArgs.Empty );
        }

        public IEnumerable<DbesLogeintragItem> GetData()
        {
            // Each repository entry is wrapped in a DbesLogeintragItem lazily, as the result is
            // enumerated.
            return _repository.FindAll( Filter ).Select( eintrag => new DbesLogeintragItem( eintrag ) );
        }

        public int GetCount()
        {
            return _repository.Count( Filter );
        }
    }
}
