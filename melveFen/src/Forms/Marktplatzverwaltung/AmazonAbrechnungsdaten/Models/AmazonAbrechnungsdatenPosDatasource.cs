/*
 * Supplies the line items of one settlement to a list view. GetData queries the repository with
 * the shared Filter. Any PropertyChanged from that filter, and any Refresh call, raises
 * DataChanged. While no settlement is set in the filter, it yields an empty list and runs no
 * query.
 */
namespace melveFen.Forms.Marktplatzverwaltung.AmazonAbrechnungsdaten.Models
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using CYLATRO.Common.Forms.ListView.Common;
    using melveFen.Classes.ListView;
    using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonAbrechnungsdaten;

    using prireTec.DbaLayer.Marktplatzverwaltung.Repository;

    public class AmazonAbrechnungsdatenPosDatasource : IListViewSortableCollection, IListViewDataSource<AmazonAbrechnungsdatenPosViewmodel>
    {
        /// <summary>
        /// This is the one filter for the data source's whole lifetime. Because it is readonly, the
        /// PropertyChanged subscription made in the constructor always refers to the current
        /// filter.
        /// </summary>
        private readonly AmazonAbrechnungsdatenPosFilter _amazonAbrechnungsdatenPosFilter = new AmazonAbrechnungsdatenPosFilter();

        private readonly AmazonAbrechnungsdatenPosRepository _amazonAbrechnungsdatenPosRepository =
            new AmazonAbrechnungsdatenPosRepository();

        internal AmazonAbrechnungsdatenPosDatasource()
        {
            // Every PropertyChanged from the filter is turned into a DataChanged event. The
            // handler is never detached.
            this.Filter.PropertyChanged += (sender, args) => this.RaiseDataChanged();
        }

        #region Properties

        internal AmazonAbrechnungsdatenPosFilter Filter
        {
            get
            {
                return this._amazonAbrechnungsdatenPosFilter;
            }
        }

        #endregion

        #region IDataSource Members

        /// <summary>
        /// Sortiert die Datenquelle
        /// </summary>
        /// <param name="sortInfo">Sortierinformation</param>
        public void Sort(IReadOnlyCollection<SortInfo> sortInfo)
        {
            // Each SortInfo becomes a FilterSortInfo that holds the view model's property name for
            // that column and the transformed sort order, in the same order as sortInfo.
            var sorting = sortInfo.Select(si => new prireTec.BusinessLayer.FilterSortInfo(AmazonAbrechnungsdatenPosViewmodel.GetPropertyName(si.Column), si.SortOrder.Transform())).ToList();
            // The comparison runs element by element, in order, using FilterSortInfo equality. A
            // sort list that matches the current one is not reassigned to the filter.
            if (sorting.SequenceEqual(this.Filter.Sorting))
                return;
            this.Filter.Sorting = sorting;
        }

        /// <summary>
        /// Holt die Daten der Datenquelle
        /// </summary>
        /// <returns>Datenelemente, wenn es sich um eine Liste handelt</returns>
        public IEnumerable<AmazonAbrechnungsdatenPosViewmodel> GetData()
        {
            // Null, empty and whitespace-only settlement values all count as missing, so the
            // repository is not called.
            if (String.IsNullOrWhiteSpace(this.Filter.Amazonabrechnungdaten))
            {
                IEnumerable<AmazonAbrechnungsdatenPosViewmodel> result = new List<AmazonAbrechnungsdatenPosViewmodel>(); //zum Anzeigen einer leeren Liste.
                return result;
            }

            // FindAll runs when GetData is called, but the view models are built lazily, one per
            // repository item, as the result is enumerated.
            return this._amazonAbrechnungsdatenPosRepository.FindAll(this.Filter).Select(item => new AmazonAbrechnungsdatenPosViewmodel(item));
        }

        public int GetCount()
        {
            // No count is computed; -1 is returned for every filter.
            return -1;
        }

        /// <summary>
        /// Wird ausgelöst, wenn sich die Daten geändert haben.
        /// </summary>
        public event EventHandler<EventArgs> DataChanged;

        /// <summary>
        /// Löst das <see cref="DataChanged"/>-Event aus.
        /// </summary>
        /// <param name="args">Eventargumente</param>
        private void OnDataChanged(EventArgs args)
        {
            // The null check covers the case with no subscribers, where invoking the event would
            // throw a NullReferenceException.
            if (this.DataChanged != null)
                this.DataChanged(this, args);
        }

        private void RaiseDataChanged()
        {
            this.OnDataChanged(EventArgs.Empty);
        }

        #endregion

        #region IManualRefreshDataSource Members

        /// <summary>
        /// Methode löst das <see cref="DataChanged"/>-Event aus, welches zum Aktualisieren der Listenansicht verbunden ist.
        /// </summary>
        public void Refresh()
        {
            // This raises the same event as a filter change but leaves the filter unchanged.
            this.RaiseDataChanged();
        }

        #endregion
    }
}
