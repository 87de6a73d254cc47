using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Common.Forms.ListView.Common;
using melveFen.Classes.ListView;
using melveFen.Forms.Marktplatzverwaltung.AmazonAbgleichBestellungsListe.Models;
using prireTec.BusinessLayer;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBestellungsListe;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonBestellungsListe.Models;

/// <summary>
/// Supplies the positions of the chosen Amazon order to the orders list (in no file of the first commit; written as the
/// orders to update's position data source, on its repository): every filter change, sorting included, reloads the list.
/// </summary>
internal class AmazonBestellungPosListeDatasource
    : IListViewSortableCollection, IListViewDataSource<AmazonBestellungPosViewmodel>
{
    private readonly AmazonAbgleichBestellungPosRepository _repository = new();

    internal AmazonBestellungPosListeDatasource()
    {
        Filter.PropertyChanged += (sender, args) => RaiseDataChanged();
    }

    internal AmazonBestellungPosFilter Filter { get; } = new();

    public void Sort(IReadOnlyCollection<SortInfo> sortInfo)
    {
        var newSortInfo = sortInfo
            .Select(si => new FilterSortInfo(AmazonAbgleichBestellungPosViewModel.GetPropertyName(si.Column), si.SortOrder.Transform()))
            .ToList();

        if (newSortInfo.SequenceEqual(Filter.Sorting))
            return;

        Filter.Sorting = newSortInfo;
    }

    public IEnumerable<AmazonBestellungPosViewmodel> GetData()
    {
        // Zero means no single order is chosen: the list stays empty without a query.
        if (Filter.AmazonBestellung == 0)
            return new List<AmazonBestellungPosViewmodel>();
        return _repository.FindAll<AmazonBestellungPosBase>(Filter.AmazonBestellung, Filter.Sorting)
            .Select(position => new AmazonBestellungPosViewmodel(position));
    }

    public int GetCount()
    {
        return -1;
    }

    public event EventHandler<EventArgs> DataChanged;

    /// <summary>Loads the positions again.</summary>
    public void Refresh()
    {
        RaiseDataChanged();
    }

    private void RaiseDataChanged()
    {
        DataChanged?.Invoke(this, EventArgs.Empty);
    }
}
