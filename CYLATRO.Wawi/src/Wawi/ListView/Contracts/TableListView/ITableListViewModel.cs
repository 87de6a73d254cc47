using System;
using System.Collections.Generic;

namespace CYLATRO.Wawi.ListView.Contracts.TableListView
{
    /// <summary>
    /// What a table list shows: its rows and the selected ones.
    /// </summary>
    public interface ITableListViewModel<T>
    {
        IEnumerable<T> Items { get; }

        IList<T> SelectedItems { get; }

        /// <summary>
        /// Selects the rows that match <paramref name="predicate"/>.
        /// </summary>
        void Select(Func<T, bool> predicate);
    }
}
