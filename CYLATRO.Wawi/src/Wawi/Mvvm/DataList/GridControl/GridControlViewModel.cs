/*
 * Holds a grid's rows and selection for binding: DataSource and SelectedItem notify through
 * SetField, while SelectedItems is one fixed collection that the selection methods clear and
 * refill, setting SelectedItem to its first entry or to default.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using CYLATRO.Mvvm.BindingList;
using CYLATRO.Mvvm.ViewModel;

namespace CYLATRO.Wawi.Mvvm.DataList.GridControl
{
    /// <summary>
    /// The rows of a grid, read anew from their list on <see cref="RefreshData" />, and the selected rows.
    /// </summary>
    public class GridControlViewModel<T> : ViewModelBase, IGridControlViewModel<T>
    {
        private IBindingList<T> _dataSource;
        private T _selectedItem;

        public IBindingList<T> DataSource
        {
            get { return _dataSource; }
            set { SetField(ref _dataSource, value); }
        }

        public T SelectedItem
        {
            get { return _selectedItem; }
            set { SetField(ref _selectedItem, value); }
        }

        /// <summary>
        /// Reloads only when the source is an ObservableBindingList; any other IBindingList, or
        /// none, leaves the rows as they are.
        /// </summary>
        public void RefreshData()
        {
            (DataSource as ObservableBindingList<T>)?.Refresh();
        }

        /// <summary>
        /// The rows selected in the grid.
        /// </summary>
        public ObservableCollection<T> SelectedItems { get; } = new ObservableCollection<T>();

        public void UnSelectAll()
        {
            SelectedItems.Clear();
            SelectedItem = default(T);
        }

        public void SelectItems(IEnumerable<T> items)
        {
            SelectedItems.Clear();
            foreach (var item in items)
            {
                SelectedItems.Add(item);
            }

            SelectedItem = SelectedItems.FirstOrDefault();
        }

        public void SelectFirstItem()
        {
            // A null DataSource and an empty one both give default (null for reference types)
            // rather than an error.
            SelectedItem = DataSource == null ? default(T) : DataSource.FirstOrDefault();
        }
    }
}
