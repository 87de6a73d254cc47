/*
 * Shows DBES log entries in a list, with a filter bar above it and the selected entry's message
 * and extended message in two read-only boxes below. Assigning DataSource binds the filter bar to
 * the source's filter and creates an async manager that fills the list and status label from that
 * source. The manager belonging to an earlier source is disposed when a new one is assigned and
 * also in Dispose.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using privaNix;
using melveFen.Classes.ListView;

namespace melveFen.Forms.Logging.Controls.Dbes
{
    [ToolboxItem( false )]
    public partial class DbesLogeintragControl : cylatroUserControl
    {
        private DbesLogeintragDataSource _dataSource;
        private ListViewAsyncDataManager<DbesLogeintragItem> _einträgeManager;

        public DbesLogeintragControl()
        {
            InitializeComponent();
            lvEinträge.SelectionChanged += SelectedItemChanged;
        }

        private void SelectedItemChanged( object sender, EventArgs e )
        {
            var eintrag = lvEinträge.SelectedItem;
            // When the selection becomes empty, both boxes keep the previous entry's texts; only
            // the DataSource setter clears them.
            if ( eintrag != null )
            {
                var item = (DbesLogeintragItem)eintrag;
                tbMessage.Text = item.Meldung;
                tbExtendedMessage.Text = item.ExtendedMessage;
            }
        }

        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        internal DbesLogeintragDataSource DataSource
        {
            get
            {
                return _dataSource;
            }
            set
            {
                _dataSource = value;
                // Disposes the manager of the previous source so it stops filling the list; a null
                // field is simply skipped by using.
                using ( _einträgeManager )
                {
                }

                ctrlFilter.DataSource = null;
                tbMessage.Text = string.Empty;
                tbExtendedMessage.Text = string.Empty;
                if ( value != null )
                {
                    ctrlFilter.DataSource = value.Filter;
                    _einträgeManager = new ListViewAsyncDataManager<DbesLogeintragItem>( lvEinträge, value, lblStatus );
                }
                else
                {
                    lvEinträge.DataSource = null;
                }
            }
        }
    }
}
