/*
 * Feeds the log viewer with VCS self-invoice sessions read from a repository through a shared
 * LogsitzungFilter. It also builds a self-invoice log entry source from the list of active
 * accounts. A change to any filter property raises SitzungenChanged, and listeners then re-read
 * VcsAbgleichSitzungen, which queries the repository again on each enumeration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.TransferObjects.Sync;
using prireTec.BusinessLayer.Logging;
using prireTec.BusinessLayer.Zahlungsabgleich;
using prireTec.classes.solsaTec;
using prireTec.Collections;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository;
using System.Linq.Expressions;
using CYLATRO.Shared.Extensions;


namespace melveFen.Forms.Marktplatzverwaltung.LogViewer
{
    internal sealed class LogViewerDataSource : ICanSaveToDatabase
    {
        private readonly AmazonLogsitzungRepository _repository; 

        public event EventHandler<EventArgs>? SitzungenChanged;

        public LogViewerDataSource()
        {
            Filter = new LogsitzungFilter();
            _repository = new AmazonLogsitzungRepository();
            IEnumerable<FilterKonto> konten;

            try
            {
                // The account list starts with FilterKonto.None, followed by each account with
                // nAktiv == 1 as a (cName, kUser) pair. The catch covers only exceptions thrown
                // while the sequence is built here; the Where and Select run later, when the
                // sequence is enumerated.
                konten = FilterKonto.None.Yield().Concat(miroDexList.FindAll().Where(item => item.nAktiv == 1).Select(konto => new FilterKonto(konto.cName, konto.kUser)));
            }
            catch
            {
                // If reading the accounts fails, only the None entry remains, so the entry source
                // can still be built.
                konten = FilterKonto.None.Yield();
            }
            VcsSelfInvoiceEintraege = new Controls.VCSSelfInvoice.VCSSelfInvoiceLogeintragDataSource(konten);
            // The handler ignores which property changed; every filter change fires one
            // SitzungenChanged.
            Filter.PropertyChanged += FilterOnPropertyChanged;
        }

        private void FilterOnPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs propertyChangedEventArgs)
        {
            OnSitzungenChanged();
        }

        private void OnSitzungenChanged()
        {
            SitzungenChanged?.Invoke(this, EventArgs.Empty);
        }

        public LogsitzungFilter Filter { get; }

        /// <summary>
        /// The repository returns sessions of every type that match Filter, and the type is
        /// narrowed in memory afterwards; each enumeration calls FindAll again.
        /// </summary>
        public IEnumerable<LogSitzungItem> VcsAbgleichSitzungen => _repository.FindAll(Filter).Select(item => new LogSitzungItem(item)).Where(item => item.Typ == LogsitzungTyp.VcsSelfInvoice);

        public Controls.VCSSelfInvoice.VCSSelfInvoiceLogeintragDataSource VcsSelfInvoiceEintraege { get; }

        public void SyncToDatabase()
        {
            
        }
    }
}
