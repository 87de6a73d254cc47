/*
 * Hosts the shopping-list view, a typed list of LieferArtikelViewModel rows with a filter bar, a
 * button row and context menus, and exposes the user's commands as action objects for an owner to
 * handle. The constructor wires each action to its buttons and menu items and feeds most of them
 * the current list selection. Assigning DataSource builds a ListViewAsyncDataManager that loads
 * rows into the list and reports to the status label. When a load completes, the control shows a
 * message if any loaded row is an inactive article.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.ListView;
using melveFen.Forms.Beschaffungsverwaltung.Einkaufsliste.Models;
using melveFen.Forms.Beschaffungsverwaltung.Resources;
using talteNor.Actions;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows;
using melveFen.Classes.Rechteverwaltung;


namespace melveFen.Forms.Beschaffungsverwaltung.Einkaufsliste.Forms
{
    [ToolboxItem(false)]
    public partial class EinkaufslisteControl : privaNix.cylatroUserControl, ILocalizable
    {
        /// <summary>
        /// Typed wrapper over lvLieferartikel; its SelectedItems is the argument source for most
        /// actions below.
        /// </summary>
        readonly TypedDataListView<LieferArtikelViewModel> _dlvLieferartikel;
        /// <summary>
        /// Replaced on every DataSource assignment; its ActionDataCompleted event is how this
        /// control learns a load has finished.
        /// </summary>
        ListViewAsyncDataManager<LieferArtikelViewModel>? _lieferartikelManager;
        EinkaufslisteDataSource? _dataSource;
        private readonly IMessageWindowService _messageWindowService;

        /// <summary>
        /// Public so the owning form can subscribe. Each is built with a different ActionFactory
        /// variant, and each gets its Element and its bound buttons or menu items in the
        /// constructor.
        /// </summary>
        public ElementAction<IList<LieferArtikelViewModel>> ActionLieferartikelLoeschen { get; } =
            ActionFactory.ForAtLeastOneArgument<LieferArtikelViewModel>();
        public ElementAction<IList<LieferArtikelViewModel>> ActionArtikelOeffnen { get; } =
              ActionFactory.ForSingleArgument<LieferArtikelViewModel>();
        public ElementAction<IList<LieferArtikelViewModel>> ActionArtikelstatistikOeffnen { get; } =
              ActionFactory.ForSingleArgument<LieferArtikelViewModel>();
        public ElementAction<IList<LieferArtikelViewModel>> ActionArtikelHinzufuegen { get; } =
            ActionFactory.ForSingleArgument<LieferArtikelViewModel>();
        public ElementAction<IList<LieferArtikelViewModel>> ActionBestellungErzeugenMarkierte { get; } =
            ActionFactory.ForAnyArguments<LieferArtikelViewModel>();
        public ElementAction<IList<LieferArtikelViewModel>> ActionArtikelZusammenfuegen { get; } =
            ActionFactory.ForAnyArguments<LieferArtikelViewModel>();
        public ElementAction<IList<LieferArtikelViewModel>> ActionLieferantenzuordnung { get; } =
            ActionFactory.ForSingleArgument<LieferArtikelViewModel>();
        /// <summary>
        /// Kept private and exposed only as ISimpleAction or ElementAction properties further down,
        /// so outside code can handle them but not reassign them.
        /// </summary>
        private readonly SimpleAction _actionArtikelZusammenfassen = new SimpleAction();
        private readonly SimpleAction _actionBestellungErzeugenAlle = new SimpleAction();
        private readonly SimpleAction _actionBestellungErzeugen = new SimpleAction();
        private readonly ElementAction<int> _actionArtikelZusammenfassenWarenlager = ActionFactory.Create<int>();


        public EinkaufslisteControl()
        {
            // Must run first, because every control referenced below is created in
            // InitializeComponent.
            InitializeComponent();

            var resolver = this.GetInstanceResolver();
            _messageWindowService = resolver.GetInstance<IMessageWindowService>();

            // The list view itself triggers these commands for its own remove and edit gestures,
            // in addition to the bound buttons.
            lvLieferartikel.RemoveCommand = ActionLieferartikelLoeschen;
            lvLieferartikel.EditCommand = ActionArtikelOeffnen;

            _dlvLieferartikel = new TypedDataListView<LieferArtikelViewModel>(lvLieferartikel);

            ActionLieferartikelLoeschen.Element = _dlvLieferartikel.SelectedItems;
            ActionLieferartikelLoeschen.Bind(btnLoeschen, tsmiDelete);

            ActionArtikelHinzufuegen.Element = _dlvLieferartikel.SelectedItems;
            ActionArtikelHinzufuegen.Bind(btnArtikelHinzufuegen, tsmiArtikelHinzufuegen);

            // All four supplier actions pull their argument through
            // GetDataSourceForLieferantActions at fire time instead of taking a fixed Element, so
            // an empty selection is treated as all rows.
            this.ActionStandardLieferantSetzten = ActionFactory.Create<IList<LieferArtikelViewModel>>(
                GetDataSourceForLieferantActions);
            // btnFind and its split-menu entries share the standard action, while the other three
            // supplier actions are reachable only from the cmsFind menu.
            ActionStandardLieferantSetzten.Bind(btnFind, tsmiStandardLieferantenSetzen, tsmiStandard);

            this.ActionSchnellstenLieferantSetzten = ActionFactory.Create<IList<LieferArtikelViewModel>>(
                GetDataSourceForLieferantActions);
            ActionSchnellstenLieferantSetzten.Bind(tsmiSchnellster);

            this.ActionGuenstigstenLieferantSetzten = ActionFactory.Create<IList<LieferArtikelViewModel>>(
               GetDataSourceForLieferantActions);
            ActionGuenstigstenLieferantSetzten.Bind(tsmiGuenstigster);

            this.ActionManuellLieferantSetzten = ActionFactory.Create<IList<LieferArtikelViewModel>>(
                GetDataSourceForLieferantActions);
            ActionManuellLieferantSetzten.Bind(tsmiBestimmter);

            _actionBestellungErzeugenAlle.Bind();
            _actionBestellungErzeugenAlle.Bind(tsmiOrderAll);

            ActionBestellungErzeugenMarkierte.Element = _dlvLieferartikel.SelectedItems;
            ActionBestellungErzeugenMarkierte.Bind(tsmiOrderSelected);

            ActionArtikelZusammenfuegen.Element = _dlvLieferartikel.SelectedItems;
            ActionArtikelZusammenfuegen.Bind(tsmiArtikelZusammenfuegen);

            // The parent "create order" button and menu item have their own action, separate from
            // the "selected" and "all" entries in cmsOrder.
            _actionBestellungErzeugen.Bind(btnOrder, tsmiCreateOrder);

            ActionLieferantenzuordnung.Element = _dlvLieferartikel.SelectedItems;
            ActionLieferantenzuordnung.Bind(btnLiefArtZuordnen, tsmiLieferantenzuordnung);

            ActionArtikelOeffnen.Element = _dlvLieferartikel.SelectedItems;
            ActionArtikelOeffnen.Bind(btnArtikelOeffnen, tsmiOpenArtikel);
            // Evaluated once at construction, so a change in user rights later does not update
            // this state.
            ActionArtikelOeffnen.Enabled = Rechte.Instance.CheckRecht((BenutzerRecht)169);

            ActionArtikelstatistikOeffnen.Element = _dlvLieferartikel.SelectedItems;
            ActionArtikelstatistikOeffnen.Bind(btnArtikelstatistikOeffnen, tsmiArtikelStatistik);

            _actionArtikelZusammenfassen.Bind();
            _actionArtikelZusammenfassen.Bind(btnSplitArtikelZusammenfassen);

            // Must run after InitializeComponent, because it fills tsmiZuWarenlager.
            CreateArtikelZusammenfassenWarenlagerAuswahl();
            SetToolTip();

            InitializeLocalizations();
        }

        /// <summary>
        /// Builds one submenu entry per warehouse returned by a separate, short-lived
        /// EinkaufslisteDataSource, and stores each warehouse Id in the item's Tag for the click
        /// handler.
        /// </summary>
        private void CreateArtikelZusammenfassenWarenlagerAuswahl()
        {
            var dataSource = new EinkaufslisteDataSource();
            foreach (var warenlager in dataSource.GetWarenlager())
            {
                var menuItem = new ToolStripMenuItem
                {
                    Text = warenlager.Name,
                    Tag = warenlager.Id
                };
                menuItem.Click += MenuItemClickHandler;
                tsmiZuWarenlager.DropDownItems.Add(menuItem);
            }
        }

        /// <summary>
        /// Unboxes the Tag set in CreateArtikelZusammenfassenWarenlagerAuswahl and fires the
        /// warehouse action with that Id. The cast requires Tag to hold a boxed int, and a null
        /// sender or Tag throws.
        /// </summary>
        private void MenuItemClickHandler(object? sender, EventArgs e)
        {
            var item = sender as ToolStripMenuItem;
            _actionArtikelZusammenfassenWarenlager?.Fire((int) item!.Tag!);
        }

        private void SetToolTip()
        {
            // ShowAlways lets the tooltip appear even while the containing form is not active.
            var toolTip = new ToolTip
            {
                ShowAlways = true
            };
            toolTip.SetToolTip(btnArtikelHinzufuegen, EinkaufResources.Button_ToolTip_EintragDuplizieren);
        }

        /// <summary>
        /// Returns this so the call can be chained directly after construction.
        /// </summary>
        public EinkaufslisteControl EnableCustomListView()
        {
            lvLieferartikel.ColumnGeneration = ListViewColumnGeneration.Custom;
            return this;
        }

        /// <summary>
        /// Assigned only in the constructor, each with GetDataSourceForLieferantActions as its
        /// argument provider.
        /// </summary>
        public ElementAction<IList<LieferArtikelViewModel>, IList<LieferArtikelViewModel>>
            ActionStandardLieferantSetzten { get; }
        public ElementAction<IList<LieferArtikelViewModel>, IList<LieferArtikelViewModel>>
            ActionSchnellstenLieferantSetzten { get; }
        public ElementAction<IList<LieferArtikelViewModel>, IList<LieferArtikelViewModel>>
            ActionGuenstigstenLieferantSetzten { get; }
        public ElementAction<IList<LieferArtikelViewModel>, IList<LieferArtikelViewModel>>
            ActionManuellLieferantSetzten { get; }

        /// <summary>
        /// With 0 of 5 rows selected, SelectAll marks all 5 and all 5 are returned. With 2
        /// selected, only those 2 are returned. The visible selection therefore changes as a side
        /// effect. ToList gives the action a snapshot that later selection changes do not alter.
        /// </summary>
        IList<LieferArtikelViewModel> GetDataSourceForLieferantActions()
        {
            if (!_dlvLieferartikel.SelectedItems.Any())
                lvLieferartikel.SelectAll();

            return _dlvLieferartikel.SelectedItems.ToList();
        }
        public ISimpleAction ActionBestellungErzeugenAlle => _actionBestellungErzeugenAlle;
        public ISimpleAction ActionArtikelZusammenfassen => _actionArtikelZusammenfassen;
        public ElementAction<int> ActionArtikelZusammenfassenWarenlager => _actionArtikelZusammenfassenWarenlager;
        public ISimpleAction ActionBestellungErzeugen => _actionBestellungErzeugen;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal EinkaufslisteDataSource? DataSource
        {
            get { return _dataSource; }
            // The order matters. The old handler is detached before the manager is replaced, so a
            // late completion from the old manager cannot call DataSourceDataChanged.
            set
            {
                if (_lieferartikelManager != null)
                    _lieferartikelManager.ActionDataCompleted.Run -= DataSourceDataChanged;

                _dataSource = value;

                // The empty using block disposes the previous manager, and it is a no-op when the
                // field is still null.
                using (_lieferartikelManager)
                { }

                // The filter is cleared before rebinding, so a null value leaves no stale filter.
                filterControl.DataSource = null;

                if (value != null)
                {
                    filterControl.DataSource = value.Filter;
                    // The new manager receives the list view, the data source and the status
                    // label. Loading and status text are handled by the manager, not by this
                    // setter.
                    _lieferartikelManager = new ListViewAsyncDataManager<LieferArtikelViewModel>(lvLieferartikel, value, lblStatus);
                    _lieferartikelManager.ActionDataCompleted.Run += DataSourceDataChanged;
                }
                else
                {
                    // With no source there is no manager to clear the list, so the rows are
                    // removed here.
                    lvLieferartikel.DataSource = null;
                }
            }
        }

        /// <summary>
        /// Runs after each completed load. A message appears if at least one row has ArtikelAktiv
        /// false. The auto-hide key passed to ShowMessage lets the message window service suppress
        /// the message on later loads under that key.
        /// </summary>
        private void DataSourceDataChanged(object? sender, EventArgs args)
        {
            if (_dlvLieferartikel.DataSource is not null)
            {
                if (_dlvLieferartikel.DataSource.Any(item => !item.ArtikelAktiv))
                {
                    _messageWindowService.ShowMessage(
                        EinkaufResources.EinkaufslisteControl_DataSourceDataChanged_InactiveProdutsMessageBox_Text,
                        EinkaufResources.EinkaufslisteControl_DataSourceDataChanged_InactiveProdutsMessageBox_Title,
                        CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.OK,
                        CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Information,
                        CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Ok,
                        CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxAutoHideMode.Key,
                        new CYLATRO.Data.Contracts.Keys.MessageBoxAutoHideKey("EinkaufslisteControl_AutoHide_Inactive_Products"),
                        false
                    );
                }
            }
        }

        void lvLieferartikel_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Pressing '.' in the list fires the same delete action as the button, using the
            // current selection.
            if (e.KeyChar == '.')
            {
                ActionLieferartikelLoeschen.Fire(_dlvLieferartikel.SelectedItems);
            }
        }
        /// <summary>
        /// Overrides the designer texts with resource strings. btnSplitArtikelZusammenfassen and
        /// the menu items keep their designer texts.
        /// </summary>
        public void InitializeLocalizations()
        {
            btnLoeschen.Text = EinkaufResources.EinkaufslisteControl_InitializeLocalizations_Löschen;
            btnFind.Text = EinkaufResources.EinkaufslisteControl_InitializeLocalizations_Standard_Lieferanten_setzen;
            btnOrder.Text = EinkaufResources.EinkaufslisteControl_InitializeLocalizations_Bestellung_erzeugen;
            btnLiefArtZuordnen.Text = EinkaufResources.EinkaufslisteControl_InitializeLocalizations_Lieferantenzuordnung;
            btnArtikelOeffnen.Text = EinkaufResources.EinkaufslisteControl_InitializeLocalizations_Artikel_öffnen;
            btnArtikelstatistikOeffnen.Text = EinkaufResources.EinkaufslisteControl_InitializeLocalizations_Artikelstatistik_öffnen;
            btnArtikelHinzufuegen.Text = EinkaufResources.EinkaufslisteControl_InitializeLocalizations_Eintrag_duplizieren;
        }
    }
}
