/*
 * A WinForms user control that shows settlement records in an upper list and their positions in a
 * lower list. Each list is fed by a ListViewAsyncDataManager that also writes its own summary
 * label. The position list is wired up in the constructor, but the upper list is only wired up
 * once DataSource is assigned. Selecting rows in the upper list rewrites the position filter and
 * activates the matching customer through the app state manager.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.ListView;
using melveFen.Forms.Marktplatzverwaltung.AmazonAbrechnungsdaten.Models;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using prireTec.classes.solsaTec.Verkauf;
using privaNix;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Kundenverwaltung.Contracts.AppState;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonAbrechnungsdaten.Forms
{
    [ToolboxItem(false)]
    public partial class AmazonAbrechnungsdatenControl : cylatroUserControl, ILocalizable
    {
        /// <summary>
        /// Created once in the constructor; its Filter is rewritten on every selection change in
        /// the upper list, which drives what the position manager loads.
        /// </summary>
        private AmazonAbrechnungsdatenPosDatasource _datasourcePos;

        private TypedDataListView<AmazonAbrechnungsdatenViewModel> _typedDataListViewAbrechnungsdaten;

        /// <summary>
        /// Gets the app state manager.
        /// </summary>
        /// <value>
        /// The app state manager.
        /// </value>
        private IAppStateManager _appStateManager = new InstanceResolver().GetInstance<IAppStateManager>();

        /// <summary>
        /// Stays null until DataSource is set to a non-null value; each such assignment creates a
        /// new instance.
        /// </summary>
        private ListViewAsyncDataManager<AmazonAbrechnungsdatenViewModel> _listViewAsyncDataManager;
        private ListViewAsyncDataManager<AmazonAbrechnungsdatenPosViewmodel> _listViewAsyncDataManagerPos;

        private AmazonAbrechnungsdatenDatasource _dataSource;

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AmazonAbrechnungsdatenControl"/> class.
        /// </summary>
        public AmazonAbrechnungsdatenControl()
        {
            this.InitializeComponent();
            // Gives the selection handler typed access to SelectedItems and SelectedItem of the
            // upper list.
            this._typedDataListViewAbrechnungsdaten = new TypedDataListView<AmazonAbrechnungsdatenViewModel>(dataListViewAbrechnungsdaten);
            this._datasourcePos = new();
            // Wired at construction so the position list and its summary label exist before any
            // selection event fires.
            this._listViewAsyncDataManagerPos = new(this.dataListViewAbrechnungsdatenPos, this._datasourcePos, this.labelSummaryPos);

            // Runs after InitializeComponent so the resource texts replace the texts set by the
            // designer.
            this.InitializeLocalizations();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the data source.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AmazonAbrechnungsdatenDatasource DataSource
        {
            get => this._dataSource;
            // A non-null value passes its Filter to the filter control and binds the upper list;
            // null only unbinds the list and the filter control.
            set
            {
                this._dataSource = value;

                if (value != null)
                {
                    this.amazonAbrechnungsdatenFilterControl.DataSource = value.Filter;
                    this._listViewAsyncDataManager = new ListViewAsyncDataManager<AmazonAbrechnungsdatenViewModel>(this.dataListViewAbrechnungsdaten, value, this.labelSummary);
                    return;
                }

                this.dataListViewAbrechnungsdaten.DataSource = null;
                this.amazonAbrechnungsdatenFilterControl.DataSource = null;
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Behandelt das Ereignis "SelectionChanged" des Objektes "dataListViewAbrechnungsdaten".
        /// </summary>
        /// <param name="sender">Auslösendes Objekt.</param>
        /// <param name="e">Ereignisargumente.</param>
        private void dataListViewAbrechnungsdaten_SelectionChanged(object sender, EventArgs e)
        {
            // Exactly one selected row limits positions to its SettlementID; zero or several
            // selected rows, e.g. two, give an empty string.
            this._datasourcePos.Filter.Amazonabrechnungdaten = this._typedDataListViewAbrechnungsdaten.SelectedItems.Count == 1 ? this._typedDataListViewAbrechnungsdaten.SelectedItems.Single().SettlementID : string.Empty;
            // Requires DataSource to be set, because its Filter supplies the order number and SKU
            // copied into the position filter.
            this._datasourcePos.Filter.OrderId = this._dataSource.Filter.Bestellnummer;
            this._datasourcePos.Filter.Sku = this._dataSource.Filter.Sku;

            var abrechnungsdaten = this._typedDataListViewAbrechnungsdaten.SelectedItem;
            // Uses SelectedItem rather than the count check above, so a customer can still be
            // activated when several rows are selected.
            if (abrechnungsdaten != null)
            {
                // Looks up the order by settlement ID and user ID; a missing customer key becomes
                // its type's default value when passed on.
                var kKunde = cylatroAuftragList.FindByAmazonBestellung(abrechnungsdaten.SettlementID, abrechnungsdaten.UserId).kKunde;
                _appStateManager.Actions.ActivateKundeInWidget(
                    new(kKunde.GetValueOrDefault()));
            }
        }

        public void InitializeLocalizations()
        {
            this.aenderungenRueckgaengigMachenToolStripMenuItem.Text = MarktplatzAmazonResources.ToolStripMenuItem_Aenderung_Rueckgaengig_Machen;
            this.angebotAufrufenToolStripMenuItem.Text = MarktplatzAmazonResources.ToolStripMenuItem_Angebot_Aufrufen;
            this.btAusgabe.Text = MarktplatzAmazonResources.Button_Ausgabe;
            this.gbAbrechnungsdaten.Text = MarktplatzAmazonResources.GroupBox_Abrechnungsdaten;
            this.dataListViewAbrechnungsdaten.EmptyListMessage = MarktplatzAmazonResources.DataListView_EmptyListMessage;
            this.gbAbrechnungsPos.Text = MarktplatzAmazonResources.GroupBox_Abrechnungsposition;
            this.dataListViewAbrechnungsdatenPos.EmptyListMessage = MarktplatzAmazonResources.DataListView_EmptyListMessage;
        }

        /// <summary>
        /// Switches the upper list to custom column generation and returns this control so the call
        /// can be chained after construction.
        /// </summary>
        public AmazonAbrechnungsdatenControl EnableCustomListView()
        {
            this.dataListViewAbrechnungsdaten.ColumnGeneration = ListViewColumnGeneration.Custom;

            return this;
        }

        #endregion
    }
}
