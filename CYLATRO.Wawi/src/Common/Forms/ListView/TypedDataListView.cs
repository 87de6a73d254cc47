using System;
using System.Collections.Generic;
using System.Linq;

namespace CYLATRO.Common.Forms.ListView
{
    /// <summary>
    /// Gives the elements of a <see cref="DataListView"/> as <typeparamref name="T"/>.
    /// </summary>
    public class TypedDataListView<T>
    {
        public TypedDataListView(DataListView listView)
        {
            ListView = listView ?? throw new ArgumentNullException(nameof(listView));
        }

        public DataListView ListView { get; }

        public IEnumerable<T> DataSource
        {
            get => (IEnumerable<T>)ListView.DataSource;
            set => ListView.DataSource = value;
        }

        public Predicate<T> Filter
        {
            get => ListView.Filter == null ? null : new Predicate<T>(element => ListView.Filter(element));
            set => ListView.Filter = value == null ? null : new Predicate<object>(element => value((T)element));
        }

        public T SelectedItem
        {
            get => ListView.SelectedItem is T element ? element : default;
            set => ListView.SelectedItem = value;
        }

        public IList<T> SelectedItems => ListView.SelectedItems.Cast<T>().ToList();

        public IList<T> CheckedItems => ListView.CheckedItems.Cast<T>().ToList();

        public IList<T> OrderedItems => ListView.OrderedItems.Cast<T>().ToList();
    }
}
