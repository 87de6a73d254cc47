/*
 * Connects a data source of running offers to the list view, the filter control and the count
 * label through a ListViewAsyncDataManager. It releases that manager when the source is replaced
 * and when the control is disposed.
 */
using melveFen.Classes.ListView;
using melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models.Laufend;
using talteNor.Actions;
using System.ComponentModel;
using EbayFineState = prireTec.DbaLayer.Marktplatzverwaltung.Repository.Enums.EbayAngebotsFineState;

namespace melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Forms
{
    internal sealed partial class EbayLaufendeAngeboteControl
    {
        private EbayLaufendeAngeboteDataSource? _dataSource;
        private ListViewAsyncDataManager<EbayLaufendesAngebotViewModel>? _listViewAsyncDataManager;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EbayLaufendeAngeboteDataSource? DataSource
        {
            get => _dataSource;
            set
            {
                _dataSource = value;
                // The previous manager is disposed before a new one is built, so an old manager
                // does not keep driving dataListView after the source changes.
                _listViewAsyncDataManager?.Dispose();

                if (value is not null)
                {
                    GetEbayAngebotsListeFilterControl().DataSource = value.Filter;
                    _listViewAsyncDataManager = new ListViewAsyncDataManager<EbayLaufendesAngebotViewModel>(dataListView, value, labelCount);
                }
                else
                {
                    // When the source is null, the list view and the filter control are cleared
                    // directly, because no manager is created.
                    dataListView.DataSource = null;
                    GetEbayAngebotsListeFilterControl().DataSource = null;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The manager is released only during managed disposal, and this happens before the
            // base control disposes.
            if (disposing)
            {
                _listViewAsyncDataManager?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
