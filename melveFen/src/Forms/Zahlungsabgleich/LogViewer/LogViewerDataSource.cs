/*
 * Supplies the log viewer with the session filter, both session lists and the entry data sources
 * for payment matching and outgoing payments. The constructor builds one shared account list and
 * passes it to both entry sources. Any property change on the filter raises SitzungenChanged, so
 * listeners can re-read the session lists. The lists are queried again each time they are
 * enumerated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Forms.Zahlungsabgleich.LogViewer.Controls.Zahlungsabgleich;
using melveFen.Forms.Zahlungsabgleich.LogViewer.Controls.Zahlungsausgang;
using prireTec.BusinessLayer.Logging;
using prireTec.BusinessLayer.Zahlungsabgleich;
using prireTec.Collections;
using prireTec.DbaLayer.Zahlungsabgleich.Repository;

namespace melveFen.Forms.Zahlungsabgleich.LogViewer;

internal sealed class LogViewerDataSource : ICanSaveToDatabase
{
	private readonly LogsitzungRepository _repository;

	public LogViewerDataSource()
	{
		Filter = new LogsitzungFilter();

		_repository = new LogsitzungRepository();

		// FilterKonto.None is added first, so it stays the first choice even if loading the
		// accounts fails.
		var konten = new List<FilterKonto>
		{
			FilterKonto.None
		};

		// If loading the accounts throws, the error is dropped and both entry sources get a list
		// holding only None.
		try
		{
			konten.AddRange(KontoRepository.Instance.GetKonten().Select(konto => new FilterKonto(konto.Anzeigename, konto.Id)));
		}
		catch
		{
		}

		ZahlungsabgleichEinträge = new ZahlungsabgleichLogeintragDataSource(konten);
		ZahlungsausgangEinträge = new ZahlungsausgangLogeintragDataSource(konten);
		Filter.PropertyChanged += FilterOnPropertyChanged;
	}

	public event EventHandler<EventArgs>? SitzungenChanged;

	public LogsitzungFilter Filter { get; }
	public ZahlungsabgleichLogeintragDataSource ZahlungsabgleichEinträge { get; }
	public ZahlungsausgangLogeintragDataSource ZahlungsausgangEinträge { get; }

	/// <summary>
	/// Every enumeration runs FindAll again with the current filter and then keeps only sessions of
	/// this type. Comparing results from separate enumerations relies on the Id-based equality of
	/// LogSitzungItem.
	/// </summary>
	public IEnumerable<LogSitzungItem> ZahlungsabgleichSitzungen => _repository.FindAll(Filter)
		.Select(item => new LogSitzungItem(item)).Where(item => item.Typ == CYLATRO.Data.Contracts.TransferObjects.Sync.LogsitzungTyp.Zahlungsabgleich);

	public IEnumerable<LogSitzungItem> ZahlungsausgangSitzungen => _repository.FindAll(Filter)
		.Select(item => new LogSitzungItem(item)).Where(item => item.Typ == CYLATRO.Data.Contracts.TransferObjects.Sync.LogsitzungTyp.Zahlungsausgang);

	private void FilterOnPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs propertyChangedEventArgs)
	{
		OnSitzungenChanged();
	}

	private void OnSitzungenChanged()
	{
		SitzungenChanged?.Invoke(this, EventArgs.Empty);
	}

	public void SyncToDatabase()
	{
	}
}
