using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;

namespace CYLATRO.Common.Forms.ListView
{
    /// <summary>
    /// Typed view of a <see cref="DataListView"/>: its data source and its selection as objects of
    /// <typeparamref name="TModel"/>. <see cref="SelectedItems"/> is one list that follows the selection and reports
    /// each change, so whoever holds it (an element action) always sees the current rows.
    /// </summary>
    public class TypedDataListView<TModel>
    {
        private readonly Collections.SelectedListViewItemCollection<TModel> _selectedItems = new Collections.SelectedListViewItemCollection<TModel>();
        private Predicate<TModel> _filter;

        public TypedDataListView(DataListView listView)
        {
            ListView = listView;
            ListView.SelectionChanged += ListView_SelectionChanged;
        }

        public DataListView ListView { get; }

        public IEnumerable<TModel> DataSource
        {
            get { return ListView.DataSource as IEnumerable<TModel>; }
            set { ListView.DataSource = value; }
        }

        public Collections.SelectedListViewItemCollection<TModel> SelectedItems
        {
            get { return _selectedItems; }
        }

        /// <summary>
        /// The objects of the rows whose check box is checked.
        /// </summary>
        public IEnumerable<TModel> CheckedItems
        {
            get { return ListView.CheckedItems.Cast<System.Windows.Forms.ListViewItem>().Select(item => item.Tag).OfType<TModel>(); }
        }

        /// <summary>
        /// The objects of the rows in the order the list shows them.
        /// </summary>
        public IEnumerable<TModel> OrderedItems
        {
            get { return ListView.Objects.OfType<TModel>(); }
        }

        /// <summary>
        /// Shows only the rows whose object the predicate accepts; null shows all.
        /// </summary>
        public Predicate<TModel> Filter
        {
            get { return _filter; }
            set
            {
                _filter = value;
                ListView.Filter = value == null ? null : new Predicate<object>(item => item is TModel model && value(model));
            }
        }

        public TModel SelectedItem
        {
            get { return _selectedItems.FirstOrDefault(); }
            set { ListView.SelectedItem = value; }
        }

        private void ListView_SelectionChanged(object sender, EventArgs e)
        {
            _selectedItems.Reset(ListView.SelectedObjects.OfType<TModel>());
        }
    }
}
