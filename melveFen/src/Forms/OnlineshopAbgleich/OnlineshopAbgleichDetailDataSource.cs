/*
 * Keeps every detail row added while the dialog is open and exposes only the rows for the filter's
 * selected shop that have some non-zero count. DataChanged fires on a filter change, on Refresh,
 * and whenever a row's IsValid flips, so the list view can re-read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using melveFen.Classes.ListView;
using CYLATRO.Wawi.Sync.Core.Services;

namespace melveFen.Forms.OnlineshopAbgleich;

public class OnlineshopAbgleichDetailDataSource : IListViewDataSource<OnlineshopAbgleichDetailViewModel>
{
    #region Fields

    private readonly List<OnlineshopAbgleichDetailViewModel> _data = [];

    #endregion

    #region CTor

    public OnlineshopAbgleichDetailDataSource(OnlineshopAbgleichFilter filter)
    {
        Filter                 =  filter;
        Filter.PropertyChanged += FilterChanged;
    }
    #region Functions

    public void Refresh() => RaiseDataChanged();

    public void AddRange(List<OnlineshopAbgleichDetailViewModel> steps)
    {
        foreach (var item in steps)
            item.ValidPropertyChanged += (sender, args) => OnDataChanged(args);

        _data.AddRange(steps);
    }
    #endregion
    #region Private Methods

    private void FilterChanged(object? sender, PropertyChangedEventArgs e) => RaiseDataChanged();

    private void OnDataChanged(EventArgs args) => DataChanged?.Invoke(this, args);

    private void RaiseDataChanged() => OnDataChanged(EventArgs.Empty);
    #endregion
    #endregion

    #region Events

    public event EventHandler<EventArgs>? DataChanged;

    #endregion

    #region Properties

    public OnlineshopAbgleichFilter Filter { get; }

    #endregion

    #region Methods
    /// <summary>
    /// GetData and GetCount use the same predicate, so the count always matches the enumerated
    /// rows.
    /// </summary>
    public IEnumerable<OnlineshopAbgleichDetailViewModel> GetData() => _data.Where(item => item.IsValid && item.ShopId == Filter.ShopUser);
    public int GetCount() => _data.Count(item => item.IsValid && item.ShopId == Filter.ShopUser);

    #endregion
}
