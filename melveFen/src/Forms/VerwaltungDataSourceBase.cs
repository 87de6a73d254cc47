/*
 * Hands each data fetch of a list data source its own cancellation token, and cancels the previous
 * fetch's token whenever new data is requested.
 */
using System;
using System.Collections.Generic;
using melveFen.Classes.ListView;
using System.Threading;
using prireTec.BusinessLayer;

namespace melveFen.Forms;

public abstract class VerwaltungDataSourceBase<TViewModel, TFilter>
    : CustomListViewDataSourceBase<TViewModel, TFilter>, IDisposable
    where TFilter : FilterBase
{
    private CancellationTokenSource _cancellationTokenSource;

    protected abstract IEnumerable<TViewModel> GetDataInternal(CancellationToken token);

    protected VerwaltungDataSourceBase(TFilter filter) : base(filter)
    {
    }

    /// <summary>
    /// Sealed, so every fetch goes through the cancel-and-replace step, and a subclass that watches
    /// its token can stop a stale load.
    /// </summary>
    protected sealed override IEnumerable<TViewModel> GetDataInternal()
    {
        _cancellationTokenSource?.Cancel();
        _cancellationTokenSource = new CancellationTokenSource();

        return GetDataInternal(_cancellationTokenSource.Token);
    }

    public void Dispose()
    {
        // Only the most recent token source is disposed here.
        _cancellationTokenSource?.Dispose();
    }
}
