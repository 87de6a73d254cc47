using System;
using System.Collections.Generic;

namespace CYLATRO.Wawi.ListView.Contracts.TableListView
{
    /// <summary>
    /// The rows selected after a selection change.
    /// </summary>
    public class SelectionChangedEventArgs<T> : EventArgs
    {
        public SelectionChangedEventArgs(IReadOnlyList<T> selectedItems)
        {
            SelectedItems = selectedItems;
        }

        public IReadOnlyList<T> SelectedItems { get; }
    }
}
