/*
 * Supplies the positions of one Amazon fulfillment order to a list view, loading them through a
 * repository with a filter object this class owns. Any filter property change raises DataChanged
 * so the view reloads, and Refresh raises it on demand. Sort only writes the filter's sorting;
 * reloading then rests on the filter's change notification.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Common.Forms.ListView.Common;
using melveFen.Classes.ListView;
using prireTec.BusinessLayer;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonFulfillmentAuftragsListe;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonFulfillmentAuftragsListe.Models;

internal class AmazonMultiChannelAuftragPosDatasource
    : IListViewSortableCollection, IListViewDataSource<AmazonMultiChannelAuftragPosViewModel>
{
    private readonly AmazonFulfillmentAuftragPosFilter _amazonFulfillmentAuftragPosFilter = new();
    private readonly AmazonFulfillmentAuftragPosRepository _amazonFulfillmentAuftragPosRepository = new();

    internal AmazonMultiChannelAuftragPosDatasource()
    {
        // Each filter property change triggers a reload, so callers change the filter rather than
        // asking for data.
        Filter.PropertyChanged += (sender, args) => RaiseDataChanged();
    }

    internal AmazonFulfillmentAuftragPosFilter Filter => _amazonFulfillmentAuftragPosFilter;

    public void Sort(IReadOnlyCollection<SortInfo> sortInfo)
    {
        // Turns view columns into model property names and filter sort directions.
        var newSortInfo = sortInfo
            .Select(si => new FilterSortInfo(AmazonMultiChannelAuftragPosViewModel.GetPropertyName(si.Column), si.SortOrder.Transform()))
            .ToList();

        // An identical sort leaves the filter untouched, so no change notification follows.
        if (newSortInfo.SequenceEqual(Filter.Sorting))
            return;

        Filter.Sorting = newSortInfo;
    }

    internal void Refresh()
    {
        RaiseDataChanged();
    }

    public IEnumerable<AmazonMultiChannelAuftragPosViewModel> GetData()
    {
        // Zero means no order is chosen; an empty list is returned without querying the
        // repository.
        if (Filter.AmazonFulfillmentAuftrag == 0)
            return new List<AmazonMultiChannelAuftragPosViewModel>();
        return _amazonFulfillmentAuftragPosRepository.FindAll(Filter)
            .Select(ebayAngebot => new AmazonMultiChannelAuftragPosViewModel(ebayAngebot));
    }

    public int GetCount()
    {
        return -1;
    }

    public event EventHandler<EventArgs> DataChanged;

    private void OnDataChanged(EventArgs args)
    {
        // The local copy keeps a handler removed between the null check and the call from causing
        // a null invocation.
        EventHandler<EventArgs> handler = DataChanged;
        handler?.Invoke(this, args);
    }

    private void RaiseDataChanged()
    {
        OnDataChanged(EventArgs.Empty);
    }
}
