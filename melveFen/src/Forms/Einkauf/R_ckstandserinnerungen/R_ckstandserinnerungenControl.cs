/*
 * Shows backlog reminders in an upper list and the positions of the selected reminder in a lower
 * list, inside a borderless form. Assigning DataSource binds the upper list through an async data
 * manager, passes the data source's Filter to the filter control and subscribes to its position
 * filter. Selecting a reminder writes it into that position filter and gives the print control an
 * output element for its Id. Any property change on the position filter rebinds the lower list to
 * the data source's Positionen.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using melveFen.Classes.ListView;
using prireTec.BusinessLayer.Einkaufsverwaltung.Rueckstandserinnerungsliste;
using talteNor.cylatroForm;
using CYLATRO.Ausgabe.Elemente;

namespace melveFen.Forms.Einkauf.Rückstandserinnerungen
{
    partial class RückstandserinnerungenControl : Form, IRefreshAble
    {
        private readonly TypedDataListView<Rückstandserinnerung> dlvRueckstandserinnerung;
        private readonly TypedDataListView<Rückstandserinnerungsposition> dlvRueckstandserinnerungsposition;

        private RückstandserinnerungDataSource _dataSource;

        /// <summary>
        /// Replaced on every DataSource change, and the previous manager is disposed first.
        /// </summary>
        private ListViewAsyncDataManager<Rückstandserinnerung> _listViewDataManager;
        
        public RückstandserinnerungenControl()
        {
            InitializeComponent();
            
            this.dlvRueckstandserinnerung = new TypedDataListView<Rückstandserinnerung>(this.dlRueckstandserinnerung);
            this.dlvRueckstandserinnerungsposition = new TypedDataListView<Rückstandserinnerungsposition>(this.dlRueckstandserinnerungsposition);
            
            // Only the upper list's selection is handled, and it drives the positions shown below.
            this.dlRueckstandserinnerung.SelectionChanged += this.dlvRueckstandserinnerung_SelectionChanged;
        }

        public RückstandserinnerungDataSource DataSource
        {
            get =>   this._dataSource;
            set
            {
                // Assigning the same instance again returns early, so the manager is not rebuilt
                // and handlers are not attached twice.
                if (this._dataSource == value)
                    return;

                // Detaches from the old position filter so a replaced source no longer rebinds
                // this control's positions list.
                if (this._dataSource != null)
                    this._dataSource.Positionsfilter.PropertyChanged -= this.PositionsfilterOnPropertyChanged;
                
                this._dataSource = value;
                _listViewDataManager?.Dispose();
                
                if (value != null)
                {
                    _listViewDataManager = new ListViewAsyncDataManager<Rückstandserinnerung>(dlRueckstandserinnerung, value);

                    this.RueckstandserinnerungenFilterControl.DataSource = value.Filter;
                    
                    // Removing before adding keeps exactly one subscription even if the handler
                    // was already attached.
                    value.Positionsfilter.PropertyChanged -= this.PositionsfilterOnPropertyChanged;
                    value.Positionsfilter.PropertyChanged += this.PositionsfilterOnPropertyChanged;
                }
                else
                {
                    this.dlRueckstandserinnerung.DataSource = null;
                    this.RueckstandserinnerungenFilterControl.DataSource = null;
                }
            }
        }

        /// <summary>
        /// The first call creates a data source through the setter, which builds the manager; later
        /// calls refresh the existing one.
        /// </summary>
        public void refreshData()
        {
            if (this.DataSource == null)
                this.DataSource = new RückstandserinnerungDataSource();
            else
                this.DataSource.Refresh();
        }
        
        /// <summary>
        /// Rebinds on every property change of the position filter, whichever property changed.
        /// </summary>
        private void PositionsfilterOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.dlvRueckstandserinnerungsposition.DataSource = this._dataSource.Positionen;
        }
        
        private void dlvRueckstandserinnerung_SelectionChanged(object sender, EventArgs e)
        {
            if (this._dataSource == null)
                return;
            // With no selection, both the position filter and the print control are cleared.
            if (this.dlvRueckstandserinnerung.SelectedItem == null)
            {
                this._dataSource.Positionsfilter.RueckstandserinnerungBase = null;
                this.ausgabeControlPositionsliste.DataSource = null;
                return;
            }
            this._dataSource.Positionsfilter.RueckstandserinnerungBase =
                this.dlvRueckstandserinnerung.SelectedItem.Model;

            this.ausgabeControlPositionsliste.DataSource = new LieferantenbestellungerinnerungAusgabeElement(
                this._dataSource.Positionsfilter.RueckstandserinnerungBase.Id);
        }
    }
}
