using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace CYLATRO.Common.Forms.ListView.Collections
{
    /// <summary>
    /// The selected rows' objects of a <see cref="DataListView"/>, in the order of the rows. Removing objects deselects
    /// their rows.
    /// </summary>
    public sealed class SelectedObjectCollection : IEnumerable<object>
    {
        private readonly System.Windows.Forms.ListView _listView;

        internal SelectedObjectCollection(DataListView listView)
        {
            _listView = listView;
        }

        public int Count
        {
            get { return _listView.SelectedItems.Count; }
        }

        /// <summary>Deselects every row.</summary>
        public void Clear()
        {
            foreach (var item in _listView.SelectedItems.Cast<ListViewItem>().ToList())
                item.Selected = false;
        }

        /// <summary>Deselects the rows of the given objects; returns how many were deselected.</summary>
        public int RemoveAll(IEnumerable<object> objects)
        {
            var removed = objects.ToList();
            var rows = _listView.SelectedItems.Cast<ListViewItem>().Where(item => removed.Contains(item.Tag)).ToList();
            foreach (var item in rows)
                item.Selected = false;
            return rows.Count;
        }

        public IEnumerator<object> GetEnumerator()
        {
            return _listView.SelectedItems.Cast<ListViewItem>().Select(item => item.Tag).ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
