/*
 * Shows customer feedback entries in a list, with a filter panel above it, a count label below it,
 * and two buttons plus matching context-menu entries for opening. The constructor builds the
 * designer layout and wraps the list in a typed view. It then creates the buttons and menu items
 * and only afterwards binds the two actions to them, because binding needs both to exist.
 * Assigning DataSource replaces the async data manager that fills the list and count label.
 * Changing the selection activates the customer that matches the commenting user through the app
 * state manager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.ListView;
using melveFen.Forms.Marktplatzverwaltung.EbayKundenfeedbackListe.Models;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using melveFen.Forms.Marktplatzverwaltung.CommonForms;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Contracts;
using talteNor.Actions;
using privaNix;
using melveFen.Forms.Marktplatzverwaltung.EbayKundenfeedbackListe.Forms;
using CYLATRO.Wawi.Kundenverwaltung.Contracts.AppState;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.Extensions;

namespace melveFen.Forms.Marktplatzverwaltung.EbayKundenfeedbackListe.Forms
{
    [ToolboxItem(false)]
    public partial class EbayKundenfeedbackControl : cylatroUserControl, ILocalizable
    {
        /// <summary>
        /// The predicate calls Single() on the list, so it expects exactly one element, and returns
        /// true only when that element's ItemId is non-empty.
        /// </summary>
        internal ElementAction<IList<EbayKundenfeedbackViewmodel>> ActionArtikelOeffnen { get; } = ActionFactory
            .ForSingleArgument<EbayKundenfeedbackViewmodel>(
                ebayKundenfeedbackViewmodelList => (!string.IsNullOrEmpty(ebayKundenfeedbackViewmodelList.Single().ItemId)));

        /// <summary>
        /// Uses the same ItemId check as ActionArtikelOeffnen, so both actions depend on the
        /// selected entry carrying an item id.
        /// </summary>
        internal ElementAction<IList<EbayKundenfeedbackViewmodel>> ActionAngebotOeffnen { get; } = ActionFactory
            .ForSingleArgument<EbayKundenfeedbackViewmodel>(
                ebayKundenfeedbackViewmodelList => (!string.IsNullOrEmpty(ebayKundenfeedbackViewmodelList.Single().ItemId)));

        private readonly TypedDataListView<EbayKundenfeedbackViewmodel> _typedDataListView;
        private Button _buttonAngebotOeffnen;
        private Button _buttonArtikelOeffnen;
        private ListViewAsyncDataManager<EbayKundenfeedbackViewmodel> _listViewAsyncDataManager;
        private ToolStripMenuItem _toolStripMenuItemAngebotOeffnen;
        private ToolStripMenuItem _toolStripMenuItemArtikelOeffnen;
        private EbayKundenfeedbackDataSource _dataSource;
        /// <summary>
        /// Resolved through the container once per control instance, at field initialization before
        /// the constructor body runs.
        /// </summary>
        private readonly IAppStateManager _appStateManager = new InstanceResolver().GetInstance<IAppStateManager>();

        public EbayKundenfeedbackControl()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because dataListView is only created there.
            _typedDataListView = new TypedDataListView<EbayKundenfeedbackViewmodel>(dataListView);

            InitializeButtons();
            InitializeContextmenu();
            InitializeBindings();
            InitializeLocalizations();
        }

        /// <summary>
        /// Returns the control itself so the call can be chained right after construction.
        /// </summary>
        public EbayKundenfeedbackControl EnableCustomListView()
        {
            dataListView.ColumnGeneration = ListViewColumnGeneration.Custom;

            return this;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EbayKundenfeedbackDataSource DataSource
        {
            get => _dataSource;
            set
            {
                _dataSource = value;
                // The previous manager is disposed before any replacement, so only the newest
                // source keeps driving dataListView and labelCount.
                _listViewAsyncDataManager?.Dispose();

                if (value != null)
                {
                    ebayKundenfeedbackListeFilterControl.DataSource = value.Filter;
                    // The manager receives the list view, the source and the count label, and
                    // takes over filling both controls.
                    _listViewAsyncDataManager = new ListViewAsyncDataManager<EbayKundenfeedbackViewmodel>(dataListView, value, labelCount);
                }
                else
                {
                    // With no source there is no manager to feed the list, so the list and the
                    // filter are cleared directly.
                    dataListView.DataSource = null;
                    ebayKundenfeedbackListeFilterControl.DataSource = null;
                }
            }
        }

        private void InitializeButtons()
        {
            // The order of the AddButton calls determines the order of the buttons in the button
            // control.
            _buttonArtikelOeffnen = _buttonControl.AddButton(MarktplatzEbayResources.EbayKundenfeedbackListeControl_Button_Artikel_Oeffnen_Shortcut, 100);
            _buttonAngebotOeffnen = _buttonControl.AddButton(MarktplatzEbayResources.EbayKundenfeedbackListeControl_Button_Angebot_Oeffnen, 100);
        }

        private void InitializeContextmenu()
        {
            dataListView.ContextMenuStrip = new ContextMenuStrip();

            _toolStripMenuItemArtikelOeffnen = new ToolStripMenuItem(MarktplatzEbayResources.EbayKundenfeedbackListeControl_ToolStripMenuItem_Artikel_Oeffnen);
            dataListView.ContextMenuStrip.Items.Add(_toolStripMenuItemArtikelOeffnen);

            _toolStripMenuItemAngebotOeffnen = new ToolStripMenuItem(MarktplatzEbayResources.EbayKundenfeedbackListeControl_Button_Angebot_Oeffnen);
            dataListView.ContextMenuStrip.Items.Add(_toolStripMenuItemAngebotOeffnen);
        }

        private void InitializeBindings()
        {
            // Each action reads the typed view's selected items, so its predicate is checked
            // against the current selection. Each action is bound to both its button and its
            // context-menu entry.
            ActionArtikelOeffnen.Element = _typedDataListView.SelectedItems;
            ActionArtikelOeffnen.Bind(_buttonArtikelOeffnen);
            ActionAngebotOeffnen.Element = _typedDataListView.SelectedItems;
            ActionAngebotOeffnen.Bind(_buttonAngebotOeffnen);
            ActionArtikelOeffnen.Element = _typedDataListView.SelectedItems;
            ActionArtikelOeffnen.Bind(_toolStripMenuItemArtikelOeffnen);
            ActionAngebotOeffnen.Element = _typedDataListView.SelectedItems;
            ActionAngebotOeffnen.Bind(_toolStripMenuItemAngebotOeffnen);
        }

        private void dataListView_SelectionChanged(object sender, EventArgs e)
        {
            var selectedRow = _typedDataListView.SelectedItem;
            // A cleared selection yields null and leaves the active customer unchanged.
            if (selectedRow is not null)
            {
                // The first customer matching the commenting user, or an empty fallback from
                // FirstOrEmpty, supplies kKunde for the KundeKey that is activated.
                _appStateManager.Actions.ActivateKundeInWidget(new KundeKey(prireTec.classes.solsaTec.cylatroKundeList.FindByEbayName(selectedRow.CommentingUser).FirstOrEmpty().kKunde));
            }
        }

        #region ILocalizable

        /// <summary>
        ///     Initialisiert die Texte für die Lokalisierung mit lokalisierten Texten.
        /// </summary>
        public void InitializeLocalizations()
        {
            // Replaces the empty-list text set in the designer with a localized resource.
            dataListView.EmptyListMessage = MarktplatzEbayResources
                .EbayZuAktualisierendeAngebotsListeControl_DataListView_EmptyListMessage;
        }

        #endregion
    }
}
