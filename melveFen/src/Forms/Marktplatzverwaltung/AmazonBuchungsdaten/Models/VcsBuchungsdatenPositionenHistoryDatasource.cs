/*
 * Feeds the change history of booking positions to a list view, built the same way as the position
 * source. The filter's PropertyChanged becomes DataChanged, Sort stores the requested order in the
 * filter, and GetData reads the filter when querying the history repository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.ListView;
using prireTec.BusinessLayer;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBuchungsdaten;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Database;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonBuchungsdaten.Models;

public class VcsBuchungsdatenPositionenHistoryDatasource : IListViewSortableCollection,
    IListViewDataSource<VcsBuchungsdatenPositionenHistoryViewModel>
{
    private readonly VcsBuchungsdatenPositionenHistoryRepository _vcsBestellungPositionHistoryRepository;

    internal VcsBuchungsdatenPositionenHistoryFilter Filter { get; } = new();

    public VcsBuchungsdatenPositionenHistoryDatasource(IDatabaseConnection connection)
    {
        _vcsBestellungPositionHistoryRepository = new VcsBuchungsdatenPositionenHistoryRepository(connection);

        Filter.PropertyChanged +=
            (sender, args) => RaiseDataChanged();
    }

    /// <summary>
    /// Raises DataChanged with empty event args and leaves the filter as it is.
    /// </summary>
    internal void Refresh()
    {
        RaiseDataChanged();
    }

    private void OnDataChanged(EventArgs args)
    {
        DataChanged?.Invoke(this, args);
    }

    private void RaiseDataChanged()
    {
        OnDataChanged(EventArgs.Empty);
    }

    public IEnumerable<VcsBuchungsdatenPositionenHistoryViewModel> GetData()
    {
        // If both criteria are missing, no query runs and a new empty list is returned. A
        // non-blank identifier or a user id above zero is enough to reach the repository.
        if (string.IsNullOrWhiteSpace(Filter.Identifier) && Filter.UserId <= 0)
        {
            return new List<VcsBuchungsdatenPositionenHistoryViewModel>();
        }

        return _vcsBestellungPositionHistoryRepository.FindAll(Filter).Select(businessEntity =>
            new VcsBuchungsdatenPositionenHistoryViewModel(businessEntity));
    }

    public int GetCount()
    {
        // Returns -1 whatever the filter holds; no count is computed here.
        return -1;
    }

    #region IListViewDataSource<VcsBuchungsdatenPositionenHistoryViewModel> Members

    public event EventHandler<EventArgs> DataChanged;

    #endregion

    #region IListViewSortableCollection Members

    public void Sort(IReadOnlyCollection<SortInfo> sortInfo)
    {
        // Each sort entry becomes a FilterSortInfo that carries the view model's property name for
        // the column and the transformed sort order, kept in the order given.
        var filterInfo = sortInfo.Select(si =>
            new FilterSortInfo(VcsBuchungsdatenPositionenHistoryViewModel.GetPropertyName(si.Column),
                si.SortOrder.Transform())).ToList();

        if (filterInfo.SequenceEqual(Filter.Sorting))
        {
            return;
        }

        Filter.Sorting = filterInfo;
    }

    #endregion
}
