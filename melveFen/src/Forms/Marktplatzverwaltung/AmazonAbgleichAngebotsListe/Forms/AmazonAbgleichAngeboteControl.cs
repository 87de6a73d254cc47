/*
 * Lists offer rows from a data source in a data list view, with a filter control above and a
 * summary label below, and runs two commands on the selected rows. Setting DataSource hands its
 * filter to the filter control and builds an async data manager that fills the list and the
 * summary label. Each command is an action whose element is the list selection; it is bound to a
 * button and a context menu item, and its Run event calls a handler here. One handler resets
 * stored offer changes in the database, and the other opens the product page in a browser.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using talteNor.Actions;
using privaNix;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using melveFen.Classes.ListView;
using melveFen.Classes.Tools;
using melveFen.Forms.Marktplatzverwaltung.AmazonAbgleichAngebotsListe.Models;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using prireTec;
using prireTec.classes.solsaTec;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonAbgleichAngebotsListe.Forms
{
    [ToolboxItem(false)]
    public partial class AmazonAbgleichAngeboteControl : cylatroUserControl, ILocalizable
    {
        /// <summary>
        /// Typed wrapper over the designer list view; the bindings read its SelectedItems.
        /// </summary>
        private readonly TypedDataListView<AmazonAbgleichAngebotViewModel> _typedDataListView;

        private readonly ElementAction<IList<AmazonAbgleichAngebotViewModel>> _actionAenderungenRueckgaengigMachen =
            ActionFactory.ForAtLeastOneArgument<AmazonAbgleichAngebotViewModel>();

        private readonly ElementAction<IList<AmazonAbgleichAngebotViewModel>> _actionAngebotAufrufen =
            ActionFactory.ForSingleArgument<AmazonAbgleichAngebotViewModel>();

        /// <summary>
        /// Rebuilt on every DataSource assignment and also disposed in Dispose.
        /// </summary>
        private ListViewAsyncDataManager<AmazonAbgleichAngebotViewModel>? _listViewAsyncDataManager;

        private AmazonAbgleichAngeboteDataSource? _dataSource;

        public AmazonAbgleichAngeboteControl()
        {
            // Must run first, since every later step uses the designer controls and
            // _typedDataListView needs dataListView.
            InitializeComponent();

            _typedDataListView = new TypedDataListView<AmazonAbgleichAngebotViewModel>(dataListView);
            InitializeBindings();
            InitializeActions();
            InitializeLocalizations();
        }
        
        /// <summary>
        /// Returns this so the call can be chained onto the constructor.
        /// </summary>
        public AmazonAbgleichAngeboteControl EnableCustomListView()
        {
            dataListView.ColumnGeneration = ListViewColumnGeneration.Custom;
            return this;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AmazonAbgleichAngeboteDataSource? DataSource
        {
            get => _dataSource;
            set
            {
                _dataSource = value;
                // The old manager is disposed before a new one is built, so two managers never
                // feed the same list.
                _listViewAsyncDataManager?.Dispose();
                if (value != null)
                {
                    amazonAbgleichAngebotsListeFilterControl.DataSource = value.Filter;
                    _listViewAsyncDataManager = new ListViewAsyncDataManager<AmazonAbgleichAngebotViewModel>(
                        dataListView, value, labelSummary);
                }
                else
                {
                    dataListView.DataSource = null;
                    amazonAbgleichAngebotsListeFilterControl.DataSource = null;
                }
            }
        }

        #region Bindings

        private void InitializeBindings()
        {
            _actionAenderungenRueckgaengigMachen.Element = _typedDataListView.SelectedItems;
            _actionAenderungenRueckgaengigMachen.Bind(buttonAenderungenRueckgaengigMachen,
                aenderungenRueckgaengigMachenToolStripMenuItem);
            _actionAngebotAufrufen.Element = _typedDataListView.SelectedItems;
            _actionAngebotAufrufen.Bind(buttonAngebotAufrufen, angebotAufrufenToolStripMenuItem);
        }

        #endregion

        #region Actions

        private void InitializeActions()
        {
            _actionAenderungenRueckgaengigMachen.Run += AenderungenRueckgaengigMachen;
            _actionAngebotAufrufen.Run += AngebotAufrufen;
        }

        internal void AenderungenRueckgaengigMachen(
            object? sender,
            ActionRunEventArgs<IList<AmazonAbgleichAngebotViewModel>> actionRunEventArgs)
        {
            // Cancel leaves the database untouched; any other result goes on to the reset.
            if (this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(
                    MarktplatzAmazonResources.MessageBox_Aenderungen_Rueckgaengig_Machen, default,
                    MessageBoxButton.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }

            var isBestandsaenderung = false;
            // Rows are handled one at a time, each with its own UPDATE, so a failure partway
            // through keeps the rows already reset.
            foreach (var business in actionRunEventArgs.Element.Select(vm => vm.Business))
            {
                // Rows with a stock limit other than null or 0 are skipped and only flagged. For
                // example, with MaxBestand values null, 0 and 5, the first two rows are reset, the
                // third is kept, and one message follows the loop.
                if (business.MaxBestand is not (null or 0))
                {
                    isBestandsaenderung = true;
                    continue;
                }

                // Clears the delete flag, price and shipping cost of the extension row that
                // matches both SKU and user, so the same SKU under another user stays unchanged.
                DB.executeCommandSQL(
                    "UPDATE pf_amazon_angebot_ext " +
                    "SET nDelete = NULL, fPreis = NULL, fVersandkosten = NULL  " +
                    "WHERE cSellerSKU = @SellerSku AND kUser = @kUser",
                    new pelriTix("@SellerSku", business.SellerSku),
                    new pelriTix("@kUser", business.UserId));
            }

            if (isBestandsaenderung)
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(
                    MarktplatzAmazonResources.MessageBox_Bestandsaenderungen_Koennen_Nicht_Geloescht_Werden);
            }

            // Reloads the list so that reset and skipped rows show their current database state.
            DataSource?.Refresh();
        }

        internal void AngebotAufrufen(object? sender,
            ActionRunEventArgs<IList<AmazonAbgleichAngebotViewModel>> actionRunEventArgs)
        {
            // Single() throws unless the selection holds exactly one row; the action is created
            // with ForSingleArgument.
            var element = actionRunEventArgs.Element.Single().Business;
            var plattfromId = miroDex.getPlattformIDByUser(element.UserId);

            UrlTools.OpenUrlSafe($"http://www.{plattfromId}/gp/product/{element.Asin1}", "");
        }

        #endregion

        #region Localizations

        /// <summary>
        /// Replaces the designer's fixed texts with resource strings; the constructor calls it
        /// last.
        /// </summary>
        public void InitializeLocalizations()
        {
            dataListView.EmptyListMessage = MarktplatzAmazonResources.DataListView_EmptyListMessage;
            aenderungenRueckgaengigMachenToolStripMenuItem.Text =
                MarktplatzAmazonResources.ToolStripMenuItem_Aenderung_Rueckgaengig_Machen;
            angebotAufrufenToolStripMenuItem.Text = MarktplatzAmazonResources.ToolStripMenuItem_Angebot_Aufrufen;
            buttonAenderungenRueckgaengigMachen.Text = MarktplatzAmazonResources.Button_Aenderungen_Rueckgaengig_Machen;
            buttonAngebotAufrufen.Text = MarktplatzAmazonResources.Button_Angebot_Aufrufen;
        }

        #endregion
    }
}
