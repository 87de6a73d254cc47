/*
 * Shows tracking details in a user control: the internal DataSource property hands a data source
 * to a ListViewAsyncDataManager, which fills the designer-created _listView, and the empty-list
 * message comes from a resource string. The manager is the state shared by both partial halves.
 * Each new DataSource assignment disposes the previous manager, and the control's Dispose disposes
 * whichever one is current.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Wawi.Contracts;
using melveFen.Classes.ListView;
using melveFen.Forms.Versandverwaltung.CylatroTrackingPaketListe.Models;
using melveFen.Forms.Versandverwaltung.Resources;

namespace melveFen.Forms.Versandverwaltung.CylatroTrackingPaketListe.Forms
{
    [SuppressMessage("ReSharper", "ClassNeverInstantiated.Global", Justification = "Used by the framework dynamically")]
    [ToolboxItem(false)]
    public partial class CylatroTrackingDetailsControl : System.Windows.Forms.UserControl, ILocalizable
    {
        private ListViewAsyncDataManager<CylatroTrackingDetail> _dataManager;

        private CylatroTrackingDetailDataSource _dataSource;

        public CylatroTrackingDetailsControl ()
        {
            // InitializeComponent must run first, because it creates the _listView that
            // InitializeLocalizations writes to.
            InitializeComponent();
            InitializeLocalizations();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal CylatroTrackingDetailDataSource DataSource
        {
            get => _dataSource;
            set
            {
                _dataSource = value;

                // The empty using block only disposes the previous manager; when no manager exists
                // yet, the null is skipped without error.
                using (_dataManager)
                {
                }

                if (value != null)
                {
                    _dataManager = new ListViewAsyncDataManager<CylatroTrackingDetail>(_listView, value);
                }
                else
                {
                    _listView.DataSource = null;
                }
            }
        }

        public void InitializeLocalizations ()
        {
            _listView.EmptyListMessage = CYLATROTrackAndTraceResources.CylatroTrackAndTrace_Versandverwaltung_CylatroTrackingDetailsControl_listView_EmptyListMessage_Text;
        }
    }
}
