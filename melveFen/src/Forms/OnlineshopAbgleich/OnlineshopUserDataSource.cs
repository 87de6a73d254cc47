using System;
using System.Collections.Generic;
using melveFen.Classes.ListView;

namespace melveFen.Forms.OnlineshopAbgleich;

/// <summary>
/// The data source for the <see cref="ShopUserViewModel"/>s of the shop sync dialog.
/// </summary>
public class OnlineshopUserDataSource(OnlineshopAbgleichFilter abgleichFilter, List<ShopUserViewModel> models)
    : IListViewDataSource<ShopUserViewModel>
{
    public IEnumerable<ShopUserViewModel> GetData() => models;

    public int GetCount() => models.Count;

    public OnlineshopAbgleichFilter Filter { get; } = abgleichFilter;

    public event EventHandler<EventArgs>? DataChanged;

    public void Refresh() => DataChanged?.Invoke(this, EventArgs.Empty);
}
