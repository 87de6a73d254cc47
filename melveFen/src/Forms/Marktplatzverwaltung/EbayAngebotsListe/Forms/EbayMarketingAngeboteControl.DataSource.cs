/*
 * Connects a data source of marketing offers to the list view, the filter control and the count
 * label through a ListViewAsyncDataManager. It releases that manager when the source is replaced
 * and when the control is disposed.
 */
using melveFen.Classes.ListView;
using melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models.Marketing;
using System.ComponentModel;

namespace melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Forms
{
    internal sealed partial class EbayMarketingAngeboteControl
    {
        private EbayMarketingAngeboteDataSource? _dataSource;
        private ListViewAsyncDataManager<EbayMarketingAngebotViewModel>? _listViewAsyncDataManager;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EbayMarketingAngeboteDataSource? DataSource
        {
            get => _dataSource;
            set
            {
                _dataSource = value;
                // The old manager is disposed first, so replacing or clearing the source stops it
                // before any new manager is attached to dataListView.
                _listViewAsyncDataManager?.Dispose();

                if (value is not null)
                {
                    GetEbayAngebotsListeFilterControl().DataSource = value.Filter;
                    _listViewAsyncDataManager = new ListViewAsyncDataManager<EbayMarketingAngebotViewModel>(dataListView, value, labelCount);
                }
                else
                {
                    // When the source is null, no manager is built, so both views are cleared
                    // here.
                    dataListView.DataSource = null;
                    GetEbayAngebotsListeFilterControl().DataSource = null;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The manager is released only for managed disposal, before the base disposes.
                _listViewAsyncDataManager?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
