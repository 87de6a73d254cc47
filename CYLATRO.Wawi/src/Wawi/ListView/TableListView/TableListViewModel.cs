using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using CYLATRO.Wawi.ListView.Contracts.TableListView;

namespace CYLATRO.Wawi.ListView.TableListView
{
    /// <summary>
    /// The rows, the columns and the selection of a table list; a change of the selection is reported to the
    /// controller. The columns are the row type's properties marked with <see cref="TableListViewColumnAttribute" />.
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

        /// <summary>
        /// The columns in their order; as the row type's attributes give them until a layout is applied.
        /// </summary>
        public IReadOnlyList<TableListViewColumn> Columns { get; private set; } = typeof(T).GetProperties()
            .Select(p => new { p.Name, Attribute = p.GetCustomAttributes(typeof(TableListViewColumnAttribute), true).OfType<TableListViewColumnAttribute>().FirstOrDefault() })
            .Where(c => c.Attribute != null)
            .Select(c => new TableListViewColumn
            {
                PropertyName = c.Name,
                IsVisible = c.Attribute.VisibleByDefault,
                IsStickyColumn = c.Attribute.IsStickyColumn,
                SortIndex = c.Attribute.SortIndexDefault,
                Width = c.Attribute.WidthDefault
            })
            .OrderBy(c => c.SortIndex)
            .ToList();

        /// <summary>
        /// Takes visibility, place and width of the columns that <paramref name="layout" /> names; a column the layout
        /// does not know keeps its own, a name the row type no longer has is passed over.
        /// </summary>
        internal void ApplyLayout(IEnumerable<TableListViewColumn> layout)
        {
            var saved = layout.GroupBy(c => c.PropertyName).ToDictionary(g => g.Key, g => g.First());
            foreach (var column in Columns)
            {
                if (saved.TryGetValue(column.PropertyName, out var savedColumn))
                {
                    column.IsVisible = savedColumn.IsVisible;
                    column.SortIndex = savedColumn.SortIndex;
                    column.Width = savedColumn.Width;
                }
            }

            Columns = Columns.OrderBy(c => c.SortIndex).ToList();
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Columns)));
        }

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
