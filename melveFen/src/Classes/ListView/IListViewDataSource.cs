/*
 * Contracts for list-view data: a source that yields items, a count and a change event, and a
 * separate suspend and resume control with manual refresh.
 */
namespace melveFen.Classes.ListView;

using System;
using System.Collections.Generic;

public interface IListViewDataSource<out T>
{
    IEnumerable<T> GetData();

    int GetCount();

    event EventHandler<EventArgs> DataChanged;
}

public interface ISuspendableDataSource
{
    bool Suspended { get; set; }

    void Refresh();

    void Suspend();

    /// <summary>
    /// Refreshes on resume unless withRefresh is false.
    /// </summary>
    void Resume(bool withRefresh = true);
}
