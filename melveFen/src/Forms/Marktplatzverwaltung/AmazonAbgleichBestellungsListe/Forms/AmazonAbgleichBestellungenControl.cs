/*
 * Shows marketplace order reconciliation entries in a filtered upper list, with two tabs below:
 * the order positions of the current selection and a hosted WPF customer-query view. Assigning
 * DataSource binds the filter control and creates the async loader for the upper list. Each
 * selection change does three things: it narrows the position filter, activates the matching
 * customer in the shared app state, and refreshes or clears the query grid. Dispose releases the
 * element host and both loaders.
 */
using System;
using System.Linq;
using privaNix;
using melveFen.Classes.ListView;
using melveFen.Forms.Marktplatzverwaltung.AmazonAbgleichBestellungsListe.Models;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Common.Forms.ListView.Collections;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Common.Forms.ListView.Internal.Wrapper;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.CustomerQueries.Contracts;
using CYLATRO.Wawi.Kundenverwaltung.Contracts.AppState;
using CYLATRO.WPF.Extensions;
using prireTec.classes.solsaTec.Verkauf;
using prireTec.classes.solsaTec;
using System.ComponentModel;
using System.Windows.Controls;
using melveFen.WawiKern;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonAbgleichBestellungsListe.Forms
{
    /// <summary>
    /// Control für die Amazon Übersicht 
    /// </summary>
    [ToolboxItem(false)]
    public partial class AmazonAbgleichBestellungenControl : cylatroUserControl, ILocalizable
    {
        /// <summary>
        /// Created once in the constructor; its Filter is the only link from the upper selection to
        /// the position list.
        /// </summary>
        private readonly AmazonAbgleichBestellungPosDataSource _dateSourcePositionen;
        private readonly TypedDataListView<AmazonAbgleichBestellungViewModel> _typedDataListViewAbgleichBestellung;
        /// <summary>
        /// Resolved when the field is initialised, before the constructor body runs.
        /// </summary>
        IAppStateManager _appStateManager = new InstanceResolver().GetInstance<IAppStateManager>();

        /// <summary>
        /// Replaced on every DataSource assignment; null until the first one.
        /// </summary>
        private ListViewAsyncDataManager<AmazonAbgleichBestellungViewModel> _listViewAsyncDataManager;
        private ListViewAsyncDataManager<AmazonAbgleichBestellungPosViewModel> _listViewAsyncDataManagerPositionen;
        private AmazonAbgleichBestellungenDatasource _dataSource;

        private readonly IQueryTabContainerController _containerController;

        /// <inheritdoc />
        public AmazonAbgleichBestellungenControl()
        {
            // Must run first, because Localization and every later step use controls that
            // InitializeComponent creates.
            this.InitializeComponent();
            this.Localization();

            // Typed wrapper used in the selection handler to read selected rows as view models.
            _typedDataListViewAbgleichBestellung = new TypedDataListView<AmazonAbgleichBestellungViewModel>(dataListView);
                  

            _dateSourcePositionen = new AmazonAbgleichBestellungPosDataSource();
            // The position list gets its loader here, whereas the upper list only gets one when
            // DataSource is set.
            _listViewAsyncDataManagerPositionen = new ListViewAsyncDataManager<AmazonAbgleichBestellungPosViewModel>(dataListViewPosition, _dateSourcePositionen, lblSummaryPosition);
            _containerController = new InstanceResolver().GetInstance<IQueryTabContainerController>();
            // The context is set before Initialize is called.
            _containerController.SetKontext(CustomerQueryContext.Amazon);
            _containerController.Initialize();
            // Closing is tied to handle destruction rather than to Dispose.
            HandleDestroyed += (sender,
                args) =>
            {
                _containerController.Close();
            };

            // The same view model serves as both Content and DataContext of the WPF control placed
            // in the element host.
            var contentControl = ContentControlFactory.CreateContentControlWithDevExpressTheme();
            contentControl.Content = _containerController.ContentViewModel;
            contentControl.DataContext = _containerController.ContentViewModel;

            elementHostCustomerSql.Child = contentControl;

            // Replaces the designer's empty-list text with the localized resource.
            InitializeLocalizations();
        }

        private void Localization()
        {
            this.tabPagePositionen.Text = Properties.Resources.Marktplatzverwaltung_Uebersicht_Tab_Positionen;
            this.tabPageCustomerSql.Text = Properties.Resources.Marktplatzverwaltung_Uebersicht_Tab_CustomerSql;
        }

        /// <summary>
        /// Aktiviert einen eigenen ListView in der AmazonAbgleichBestellung um die volle Kontrolle der Klasse zu
        /// bekommen
        /// </summary>
        /// <returns></returns>
        public AmazonAbgleichBestellungenControl EnableCustomListView()
        {
            // Returns the control itself so the call can be chained after construction.
            dataListView.ColumnGeneration = ListViewColumnGeneration.Custom;

            return this;
        }

        /// <summary>
        /// Datenquelle für den Marktplatz Amazon Compliance ListView
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AmazonAbgleichBestellungenDatasource DataSource
        {
            get => _dataSource;
            set
            {
                // The previous loader is disposed before the field changes, including when null is
                // assigned.
                _listViewAsyncDataManager?.Dispose();
                _dataSource = value;

                if(value is not null)
                {
                    amazonAbgleichBestellungsListeFilterControl.DataSource = value.Filter;

                    _listViewAsyncDataManager = new ListViewAsyncDataManager<AmazonAbgleichBestellungViewModel>(
                        dataListView, value, labelSummary);
                }
                else
                {
                    // Clearing also unbinds the filter control.
                    dataListView.DataSource = null;
                    amazonAbgleichBestellungsListeFilterControl.DataSource = null;
                }
            }
        }

        private void dataListView_SelectionChanged(object sender, EventArgs e)
        {
            // For example, one selected row with id 42 sets the filter to 42, while zero or two
            // selected rows set it to 0.
            _dateSourcePositionen.Filter.AmazonAbgleichBestellung = this._typedDataListViewAbgleichBestellung.SelectedItems.Count == 1
                ? _typedDataListViewAbgleichBestellung.SelectedItems.Single().AmazonBestellungId
                : 0;

            // The customer lookup and grid refresh go by SelectedItem, apart from the
            // single-selection rule above.
            var item = this._typedDataListViewAbgleichBestellung.SelectedItem;
            if (item is not null)
            {
                // The order is located by OrderId together with the kUser of the record loaded for
                // AmazonBestellungId.
                var kKunde = cylatroAuftragList.FindByAmazonBestellung(
                        item.OrderId,
                        new cylatroPf_amazon_bestellung(item.AmazonBestellungId).kUser)
                    .kKunde;

                // A missing customer id becomes the default key.
                _appStateManager.Actions.ActivateKundeInWidget(new KundeKey(kKunde ?? default));
                // The refresh is started but not awaited, so the handler returns at once.
                _containerController
                    .RefreshGridAsync(
                        item.AmazonBestellungId.YieldToArray())
                    .ConfigureAwait(false);
            }
            else
            {
                // With nothing selected, the query grid is emptied.
                _containerController.ClearGrid();
            }
        }

        /// <summary>
        /// Need –> allow initialisation after language change
        /// </summary>
        public void InitializeLocalizations()
        {
            // Both lists use the same resource text, and calling this again re-reads it.
            dataListView.EmptyListMessage = MarktplatzAmazonResources.DataListView_EmptyListMessage;
            dataListViewPosition.EmptyListMessage = MarktplatzAmazonResources.DataListView_EmptyListMessage;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The hosted WPF content is released first, then the designer components, then
                // both loaders.
                elementHostCustomerSql.DisposeElementHost(); 
                components?.Dispose();
                _listViewAsyncDataManager?.Dispose();
                _listViewAsyncDataManagerPositionen?.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
