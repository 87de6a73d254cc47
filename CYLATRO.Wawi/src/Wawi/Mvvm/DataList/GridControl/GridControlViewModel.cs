using System.Linq;
using CYLATRO.Mvvm.BindingList;
using CYLATRO.Mvvm.ViewModel;

namespace CYLATRO.Wawi.Mvvm.DataList.GridControl
{
    /// <summary>
    /// The rows of a grid, read anew from their list on <see cref="RefreshData" />, and the selected row.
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

        public void RefreshData()
        {
            (DataSource as ObservableBindingList<T>)?.Refresh();
        }

        public void SelectFirstItem()
        {
            SelectedItem = DataSource == null ? default(T) : DataSource.FirstOrDefault();
        }
    }
}
