using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using CYLATRO.Wawi.ListView.Contracts.TableListView;

namespace CYLATRO.Wawi.ListView.TableListView
{
    /// <summary>
    /// The rows and the selection of a table list; a change of the selection is reported to the controller.
    /// </summary>
    public class TableListViewModel<T> : ITableListViewModel<T>, INotifyPropertyChanged
    {
        private readonly ObservableCollection<T> _selectedItems = new ObservableCollection<T>();

        public TableListViewModel()
        {
            _selectedItems.CollectionChanged += (_, _) => SelectionChanged?.Invoke(this, new SelectionChangedEventArgs<T>(_selectedItems.ToList()));
        }

        private IEnumerable<T> _items = Enumerable.Empty<T>();

        internal event EventHandler<SelectionChangedEventArgs<T>> SelectionChanged;

        public event PropertyChangedEventHandler PropertyChanged;

        public IEnumerable<T> Items
        {
            get => _items;
            internal set
            {
                _items = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Items)));
            }
        }

        public IList<T> SelectedItems => _selectedItems;

        public void Select(Func<T, bool> predicate)
        {
            _selectedItems.Clear();
            foreach (var item in Items.Where(predicate))
            {
                _selectedItems.Add(item);
            }
        }
    }
}
