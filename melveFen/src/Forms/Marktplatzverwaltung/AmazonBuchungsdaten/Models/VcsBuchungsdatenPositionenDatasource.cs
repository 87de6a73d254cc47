/*
 * Feeds the position rows of one booking record to a list view. The filter is the shared state:
 * any PropertyChanged it raises becomes DataChanged, Sort writes the requested order into it, and
 * GetData reads it when querying the repository.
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

public class VcsBuchungsdatenPositionenDatasource : IListViewSortableCollection,
    IListViewDataSource<VcsBuchungsdatenPositionenViewModel>
{
    private readonly VcsBuchungsdatenPositionenRepository _vcsBestellungPosRepository;

    internal VcsBuchungsdatenPositionenFilter Filter { get; } = new();

    public VcsBuchungsdatenPositionenDatasource(IDatabaseConnection connection)
    {
        _vcsBestellungPosRepository = new VcsBuchungsdatenPositionenRepository(connection);

        Filter.PropertyChanged +=
            (sender, args) => RaiseDataChanged();
    }

    /// <summary>
    /// Lets the owning form force a reload notification without touching the filter.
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

    public IEnumerable<VcsBuchungsdatenPositionenViewModel> GetData()
    {
        // Nothing is queried without an identifier and without a positive user id. Identifier "  "
        // with UserId 0 gives an empty list, while UserId 5 with a blank identifier goes to the
        // repository.
        if (string.IsNullOrWhiteSpace(Filter.Identifier) && Filter.UserId <= 0)
        {
            return new List<VcsBuchungsdatenPositionenViewModel>();
        }

        // Select is lazy, so view models are built only as the result is enumerated.
        return _vcsBestellungPosRepository.FindAll(Filter).Select(businessEntity =>
            new VcsBuchungsdatenPositionenViewModel(businessEntity));
    }

    public int GetCount()
    {
        return -1;
    }

    #region IListViewDataSource<VcsBuchungsdatenPositionenViewModel> Members

    public event EventHandler<EventArgs> DataChanged;

    #endregion

    #region IListViewSortableCollection Members

    public void Sort(IReadOnlyCollection<SortInfo> sortInfo)
    {
        var filterInfo = sortInfo.Select(si =>
            new FilterSortInfo(VcsBuchungsdatenPositionenViewModel.GetPropertyName(si.Column),
                si.SortOrder.Transform())).ToList();

        // A column and direction list identical to the current one leaves Filter.Sorting
        // untouched.
        if (filterInfo.SequenceEqual(Filter.Sorting))
        {
            return;
        }

        Filter.Sorting = filterInfo;
    }

    #endregion
}
