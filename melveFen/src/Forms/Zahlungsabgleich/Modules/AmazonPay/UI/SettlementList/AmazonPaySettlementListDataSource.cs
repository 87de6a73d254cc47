/*
 * Holds the settlement list dialog's state: the requested date range, the loaded entries, a load
 * error, the raw report text and the report contents kept for export.
 */
using CYLATRO.Domain.Base;
using prireTec.Collections;

namespace melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.UI.SettlementList;

public class AmazonPaySettlementListDataSource : NotificationObject, ICanSaveToDatabase
{
  private DateTime _rangeStart;
  private DateTime _rangeEnd;

  public AmazonPaySettlementListDataSource()
  {
    // The range defaults to yesterday at midnight through today at midnight, so a dialog opened on
    // the 10th covers the 9th 00:00 to the 10th 00:00.
    RangeStart = DateTime.Now.Date.AddDays(-1);
    RangeEnd = DateTime.Now.Date;

    Entries = [];
  }

  public DateTime RangeStart
  {
    get => Get(_rangeStart);
    set => Set(ref _rangeStart, value);
  }

  public DateTime RangeEnd
  {
    get => Get(_rangeEnd);
    set => Set(ref _rangeEnd, value);
  }

  private List<SettlementEntryListViewItem> _entries = null!;

  internal List<SettlementEntryListViewItem> Entries
  {
    get => Get(_entries);
    set => Set(ref _entries, value);
  }

  private Exception? _error;

  public Exception? Error
  {
    get => Get(_error);
    set => Set(ref _error, value);
  }

  private string? _rawData;

  public string? RawData
  {
    get => Get(_rawData);
    set => Set(ref _rawData, value);
  }

  /// <summary>
  /// Unlike the other properties, this one is a plain auto-property and does not go through Get and
  /// Set.
  /// </summary>
  internal SettlementReportContent[]? Content { get; set; }

  public void SyncToDatabase()
  {
  }
}
