using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace CYLATRO.Common.Forms.ListView.Collections
{
    /// <summary>
    /// The selected rows' objects of a <see cref="TypedDataListView{TModel}"/>: one list that follows the selection and
    /// reports each change.
    /// </summary>
    public sealed class SelectedListViewItemCollection<TModel> : ObservableCollection<TModel>
    {
        /// <summary>Takes the list view's new selection, reported as one change.</summary>
        public void Reset(IEnumerable<TModel> items)
        {
            Items.Clear();
            foreach (var item in items)
                Items.Add(item);
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }
}
