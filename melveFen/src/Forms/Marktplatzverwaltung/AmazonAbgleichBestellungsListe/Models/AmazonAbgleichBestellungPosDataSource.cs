using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Common.Forms.ListView.Common;
using melveFen.Classes.ListView;
using prireTec.BusinessLayer;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonAbgleichBestellungsListe;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonAbgleichBestellungsListe.Models;

/// <summary>
/// Supplies the positions of the chosen Amazon order to update to the list view (in no file of the first commit;
/// written as the fulfilment orders' position data source): every filter change, sorting included, reloads the list.
/// </summary>
internal class AmazonAbgleichBestellungPosDataSource
    : IListViewSortableCollection, IListViewDataSource<AmazonAbgleichBestellungPosViewModel>
{
    private readonly AmazonAbgleichBestellungPosRepository _amazonAbgleichBestellungPosRepository = new();

    internal AmazonAbgleichBestellungPosDataSource()
    {
        Filter.PropertyChanged += (sender, args) => RaiseDataChanged();
    }

    internal AmazonAbgleichBestellungPosFilter Filter { get; } = new();

    public void Sort(IReadOnlyCollection<SortInfo> sortInfo)
    {
        var newSortInfo = sortInfo
            .Select(si => new FilterSortInfo(AmazonAbgleichBestellungPosViewModel.GetPropertyName(si.Column), si.SortOrder.Transform()))
            .ToList();

        if (newSortInfo.SequenceEqual(Filter.Sorting))
            return;

        Filter.Sorting = newSortInfo;
    }

    public IEnumerable<AmazonAbgleichBestellungPosViewModel> GetData()
    {
        // Zero means no single order is chosen: the list stays empty without a query.
        if (Filter.AmazonAbgleichBestellung == 0)
            return new List<AmazonAbgleichBestellungPosViewModel>();
        return _amazonAbgleichBestellungPosRepository.FindAll(Filter)
            .Select(position => new AmazonAbgleichBestellungPosViewModel(position));
    }

    public int GetCount()
    {
        return -1;
    }

    public event EventHandler<EventArgs> DataChanged;

    private void RaiseDataChanged()
    {
        DataChanged?.Invoke(this, EventArgs.Empty);
    }
}
