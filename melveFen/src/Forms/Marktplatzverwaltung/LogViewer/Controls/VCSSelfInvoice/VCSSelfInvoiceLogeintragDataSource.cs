/*
 * Serves filtered log entries to a list view. Its filter is built from the given accounts. Any
 * property change on the filter raises DataChanged. GetData and GetCount each query the repository
 * with the current filter, and GetData wraps every entry as a list item.
 */
#region namespaces

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYLATRO.Framework.Core.Tools.Serialization.Settings;
using melveFen.Classes.ListView;
using prireTec.BusinessLayer.Marktplatzverwaltung.Logging;
using prireTec.BusinessLayer.Zahlungsabgleich;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository;

#endregion

namespace melveFen.Forms.Marktplatzverwaltung.LogViewer.Controls.VCSSelfInvoice;

[HasSettings("VCSSelfInvoiceLogeintrag")]
internal sealed class VCSSelfInvoiceLogeintragDataSource : IListViewDataSource<VCSSelfInvoiceLogeintragItem>
{
  #region constructors

  public VCSSelfInvoiceLogeintragDataSource(IEnumerable<FilterKonto> alleKonten)
  {
    Filter = new VCSSelfInvoiceLogeintragFilter(alleKonten);
    // Every filter edit therefore triggers DataChanged without an explicit Refresh call.
    Filter.PropertyChanged += FilterOnPropertyChanged;
  }

  #endregion

  #region methods

  private readonly VCSSelfInvoicelogeintragRepository _repository = new VCSSelfInvoicelogeintragRepository();

  /// <summary>
  /// Does no querying itself. It only signals that subscribers should fetch data again through
  /// GetData and GetCount.
  /// </summary>
  public void Refresh()
  {
    RaiseDataChanged();
  }

  private void FilterOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
  {
    Refresh();
  }

  #endregion


  #region event handling

  public event EventHandler<EventArgs> DataChanged;

  private void OnDataChanged(EventArgs args)
  {
    // With no subscribers, the event is silently skipped.
    DataChanged?.Invoke(this, args);
  }

  private void RaiseDataChanged()
  {
    OnDataChanged(EventArgs.Empty);
  }

  #endregion

  #region properties

  [IsSetting("Filter")]
  public VCSSelfInvoiceLogeintragFilter Filter { get; }

  #endregion

  public IEnumerable<VCSSelfInvoiceLogeintragItem> GetData()
  {
    // Select is deferred, so items are created as the result is enumerated, and fresh items are
    // created on each enumeration.
    return _repository.FindAll(Filter).Select(eintrag => new VCSSelfInvoiceLogeintragItem(eintrag));
  }

  public int GetCount()
  {
    // The count is a separate repository query with the same filter as GetData.
    return _repository.Count(Filter);
  }
}
