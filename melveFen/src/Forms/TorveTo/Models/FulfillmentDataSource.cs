using System;
using System.Collections.Generic;
using System.ComponentModel;
using melveFen.Classes.ListView;

namespace melveFen.Forms.TorveTo.Models
{
    /// <summary>
    /// A generic base implementation of <see cref="IListViewDataSource{T}"/> with a filter.
    /// 
    /// It will automatically call <see cref="Refresh"/> if the <see cref="Filter"/> has changed.
    /// </summary>
    /// <typeparam name="TI">The data item type</typeparam>
    /// <typeparam name="TF">The filter object type</typeparam>
    public abstract class FulfillmentDatasource<TI,TF> : IListViewDataSource<TI> where TI : INotifyPropertyChanged where TF : INotifyPropertyChanged
    {
        public abstract IEnumerable<TI> GetData();
        public abstract int GetCount();
        public abstract void InitFilter();

        protected FulfillmentDatasource()
        {
            // This virtual call runs before the derived constructor body, so InitFilter sees
            // derived fields only at their initializer values; it is expected to assign Filter.
            InitFilter();
        }

        private TF _filter;
        /// <summary>
        /// Gets and sets the filter object. 
        /// 
        /// Upon setting, the filter will register a <see cref="INotifyPropertyChanged.PropertyChanged"/> handler
        /// which will call <see cref="Refresh"/>.
        /// </summary>
        public TF Filter
        {
            get => _filter;
            set
            {
                if (_filter != null)
                    _filter.PropertyChanged -= FilterOnPropertyChanged;
                _filter = value;
                // Every property change on the filter now raises DataChanged. Setting null throws
                // here because the handler is attached without a check.
                _filter.PropertyChanged += FilterOnPropertyChanged;
            }
        }
        
        public event EventHandler<EventArgs>? DataChanged;
        public void Refresh()
        {
            RaiseDataChanged();
        }

        /// <summary>
        /// Any property name triggers a refresh, including a null or empty one.
        /// </summary>
        private void FilterOnPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            Refresh();
        }
        private void RaiseDataChanged()
        {
            OnDataChanged(EventArgs.Empty);
        }
        
        private void OnDataChanged(EventArgs args)
        {
            // With no subscribers, this is a no-op.
            DataChanged?.Invoke(this, args);
        }
    }
}
