/*
 * Shows price requests in an upper list and, below it, either the positions of one request or a
 * customer query grid, one per tab. A selection change in the upper list rebuilds the output
 * button's data source and reloads whichever lower tab is visible. The Positionen tab gets a
 * single request key, and the query tab gets every selected key through the container controller.
 * Element actions take the selection as their argument and are bound to buttons and context menu
 * items. The host assigns the Preisanfragen and Positionen data sources, and each assignment
 * disposes the previous async data manager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using privaNix;
using privaNix.Extensions;
using melveFen.Classes;
using melveFen.Classes.ListView;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Forms.Beschaffungsverwaltung.Preisanfragenliste.Models;
using melveFen.Forms.Ausgabe.Controls;
using melveFen.WawiKern;
using prireTec.classes.virtualDBClasses;
using CYLATRO.Infrastructure.Ioc;
using prireTec.classes.solsaTec;
using talteNor.Actions;
using CYLATRO.Ausgabe.Elemente;
using CYLATRO.Wawi.CustomerQueries.Contracts;
using CYLATRO.Wawi.Contracts.Mvcvm.Controller;
using CYLATRO.WPF.Extensions;
using CYLATRO.Infrastructure.Shared;
using CYLATRO.Mvvm.Controller;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Shared.Extensions;
using System.Runtime.InteropServices;

namespace melveFen.Forms.Beschaffungsverwaltung.Preisanfragenliste.Forms
{
    [ToolboxItem(false)]
    public partial class PreisanfragenlisteControl : cylatroUserControl
    {
        #region Fields

        /// <summary>
        /// Resolved and initialized in the constructor for the Einkaufsverwaltung query context.
        /// Its ContentViewModel fills the second tab, and it is closed once the control's handle is
        /// destroyed without being recreated.
        /// </summary>
        private readonly CYLATRO.Wawi.CustomerQueries.Contracts.IQueryTabContainerController _containerController;

        /// <summary>
        /// Bound to the Anlegen button and menu item. Outside code reaches it only as ISimpleAction
        /// through ActionPreisanfrageAnlegen.
        /// </summary>
        private readonly SimpleAction _actionPreisanfrageAnlegen = new();

        /// <summary>
        /// Typed wrapper over lvPreisanfragen. Its SelectedItems is the Element of every price
        /// request action and the source of the keys sent to the output control and the query grid.
        /// </summary>
        private readonly CYLATRO.Common.Forms.ListView.TypedDataListView<PreisanfrageViewModel> _dlvPreisanfragen;

        private readonly CYLATRO.Common.Forms.ListView.TypedDataListView<PositionViewModel> _dlvPositionen;

        /// <summary>
        /// Stays null until Preisanfragen is first assigned. Each later assignment disposes it
        /// before replacing it.
        /// </summary>
        private ListViewAsyncDataManager<PreisanfrageViewModel>? _preisanfragenManager;

        private ListViewAsyncDataManager<PositionViewModel>? _positionenManager;

        private PreisanfragelisteDataSource? _dataSource;

        private PreisanfragePositionslisteDataSource? _positionen;

        /// <summary>
        /// Win32 extended-style index and flag. OR-ing WS_EX_CONTROLPARENT into the tab control
        /// makes dialog keyboard navigation step into its child windows.
        /// </summary>
        private const int GwlExstyle = -20;
        private const int WsExControlparent = 0x00010000;

        #endregion

        #region Properties

        public ElementAction<IList<PreisanfrageViewModel>> ActionPreisAnfrageOeffnen { get; } =
            ActionFactory.ForSingleArgument<PreisanfrageViewModel>();

        public ElementAction<IList<PreisanfrageViewModel>> ActionPreisAnfrageDuplizieren { get; } =
            ActionFactory.ForSingleArgument<PreisanfrageViewModel>();

        /// <summary>
        /// Deletion also requires the AngebotLoeschen right. CanPreisanfrageLoeschen checks only
        /// that right and ignores which items are selected.
        /// </summary>
        public ElementAction<IList<PreisanfrageViewModel>> ActionPreisAnfrageLoeschen { get; } =
            ActionFactory.ForSingleArgument<PreisanfrageViewModel>(CanPreisanfrageLoeschen);

        public ElementAction<IList<PreisanfrageViewModel>> ActionPreisAnfrageBestellung { get; } =
            ActionFactory.ForSingleArgument<PreisanfrageViewModel>();

        public ElementAction<IList<PreisanfrageViewModel>> ActionBestellungLagerAendern { get; } =
            ActionFactory.ForAtLeastOneArgument<PreisanfrageViewModel>();

        /// <summary>
        /// Opening an article requires the ArtikelAnzeigen right, whatever positions are selected.
        /// </summary>
        public ElementAction<IList<PositionViewModel>> ActionArtikelOeffnen { get; } =
            ActionFactory.ForSingleArgument<PositionViewModel>(CanOpenArtikel);

        public ElementAction<IList<PositionViewModel>> ActionBestellmengeReduzieren { get; } = ActionFactory.ForAtLeastOneArgument<PositionViewModel>();

        public ElementAction<IList<PreisanfrageViewModel>> ActionPreisanfrageBestaetigtSetzten { get; } =
            ActionFactory.ForAtLeastOneArgument<PreisanfrageViewModel>();

        public ElementAction<IList<PreisanfrageViewModel>> ActionPreisanfrageUnbestaetigtSetzten { get; } =
            ActionFactory.ForAtLeastOneArgument<PreisanfrageViewModel>();

        #endregion

        #region Constructors and Destructors

        public PreisanfragenlisteControl()
        {
            // Has to run first, because every line below uses controls that the designer code
            // creates.
            InitializeComponent();

            // Replaces the designer's placeholder tab page texts with resource strings.
            this.Localization();

            // The list view's remove and edit commands are the same action instances as the
            // buttons, so both paths share one permission check.
            this.lvPreisanfragen.RemoveCommand = ActionPreisAnfrageLoeschen;
            this.lvPreisanfragen.EditCommand = ActionPreisAnfrageOeffnen;

            this.lvPreisanfragen.SelectionChanged += this.LvPreisanfrageOnSelectionChanged;

            this._dlvPreisanfragen = new CYLATRO.Common.Forms.ListView.TypedDataListView<PreisanfrageViewModel>(this.lvPreisanfragen);
            this._dlvPositionen = new CYLATRO.Common.Forms.ListView.TypedDataListView<PositionViewModel>(this.lvPositionen);

            this.lvPositionen.EditCommand = ActionArtikelOeffnen;

            this._actionPreisanfrageAnlegen.Bind(this.btnBestellungAnlegen, this.tsmiBestellungListViewBestellungAnlegen);
            // Each Element is assigned once here and never re-pointed, so every action reads its
            // argument from the wrapper's selection collection.
            ActionPreisAnfrageOeffnen.Element = this._dlvPreisanfragen.SelectedItems;
            ActionPreisAnfrageOeffnen.Bind(this.btnPreisanfrageBearbeiten, this.tsmiBestellungListViewBestellungBearbeiten);
            ActionPreisAnfrageDuplizieren.Element = this._dlvPreisanfragen.SelectedItems;
            ActionPreisAnfrageDuplizieren.Bind(this.btnBestellungDuplizieren, this.tsmiBestellungListViewBestellungDuplizieren);

            ActionPreisAnfrageLoeschen.Element = this._dlvPreisanfragen.SelectedItems;
            ActionPreisAnfrageLoeschen.Bind(this.btnBestellungLoeschen, this.tsmiBestellungListViewBestellungLoeschen);

            ActionPreisAnfrageBestellung.Element = this._dlvPreisanfragen.SelectedItems;
            ActionPreisAnfrageBestellung.Bind(this.btnPreisanfrageBestellungAnlegen, this.tsmiPreisanfrageBestellungAnlegen);

            ActionBestellungLagerAendern.Element = this._dlvPreisanfragen.SelectedItems;
            ActionBestellungLagerAendern.Bind(this.tsmiLagerAendern);

            ActionPreisanfrageBestaetigtSetzten.Element = this._dlvPreisanfragen.SelectedItems;
            ActionPreisanfrageBestaetigtSetzten.Bind(this.tsmiBestellungBestaetigt);

            ActionPreisanfrageUnbestaetigtSetzten.Element = this._dlvPreisanfragen.SelectedItems;
            ActionPreisanfrageUnbestaetigtSetzten.Bind(this.tsmiBestellungUnbestaetigt);

            ActionBestellmengeReduzieren.Element = this._dlvPositionen.SelectedItems;
            ActionBestellmengeReduzieren.Bind(this.tsmiBestellmengeReduzieren);

            ActionArtikelOeffnen.Element = this._dlvPositionen.SelectedItems;
            ActionArtikelOeffnen.Bind(this.tsmiArtikelOeffnen);

            // Must be initialized before its ContentViewModel is handed to the WPF content control
            // further down.
            this._containerController = new InstanceResolver().GetInstance<IQueryTabContainerController>();
            this._containerController.SetKontext(CYLATRO.Wawi.CustomerQueries.Contracts.CustomerQueryContext.Einkaufsverwaltung);
            this._containerController.Initialize();

            HandleDestroyed += (_, _) =>
            {
                // RecreatingHandle is true while WinForms rebuilds the window handle. Closing the
                // controller then would tear it down even though the control stays alive.
                if (!this.RecreatingHandle)
                {
                    this._containerController.Close();
                }
            };

            // The same view model is used as both Content and DataContext, so the hosted view
            // binds directly to it.
            var cc = ContentControlFactory.CreateContentControlWithDevExpressTheme();
            cc.Content = this._containerController.ContentViewModel;
            cc.DataContext = this._containerController.ContentViewModel;
            this.elementHostCustomerSql.Child = cc;

            // Only the visible tab is reloaded, so the hidden tab keeps its previous content until
            // it is selected.
            this.tabControlPositionen.SelectedIndexChanged += (_, _) => { LoadTabContent(); };

            // Handled in HandleCreated so the style is applied again whenever the tab control's
            // handle is recreated.
            this.tabControlPositionen.HandleCreated += (_, _) =>
            {
                if (tabControlPositionen.Handle != IntPtr.Zero)
                {
                    HandleRef handleRef = new HandleRef(this, this.tabControlPositionen.Handle);
                    // Reads the current extended style and ORs the flag in, so existing style bits
                    // are kept.
                    int exStyle = GetWindowLong(handleRef, GwlExstyle);
                    SetWindowLong(handleRef, GwlExstyle, exStyle | WsExControlparent);
                }
            };

            this.flpButtons.SortChildControlTabIndexes();
        }

        #endregion

        [DllImport("user32.dll", SetLastError = true)]
        private static extern int GetWindowLong(HandleRef hwnd, int idx);

        [DllImport("user32.dll")]
        private static extern int SetWindowLong(HandleRef hwnd, int idx, int newval);

        #region Methods

        /// <summary>
        /// Switches the upper list to custom column generation and returns the control so the call
        /// can be chained after construction.
        /// </summary>
        public PreisanfragenlisteControl EnableCustomListView()
        {
            this.lvPreisanfragen.ColumnGeneration = CYLATRO.Common.Forms.ListView.Common.ListViewColumnGeneration.Custom;

            return this;
        }

        private void Localization()
        {
            this.tabPagePositionen.Text = melveFen.Properties.Resources.Einkaufsverwaltung_Uebersicht_Tab_Positionen;
            this.tabPageCustomerSql.Text = melveFen.Properties.Resources.Einkaufsverwaltung_Uebersicht_Tab_CustomerSql;
        }

        private void LvPreisanfrageOnSelectionChanged(object? sender, EventArgs e)
        {

            // The output element receives the keys of all selected requests. With nothing
            // selected, it gets an empty key sequence.
            this.btnBestellungAusgabe.DataSource = new LieferantenPreisanfrageAusgabeElement(
                this._dlvPreisanfragen.SelectedItems.Select(item => item.PreisanfrageKey)
            );

            // Keeps the lower tab in step with the new selection.
            LoadTabContent();
        }

        #endregion Methods

        /// <summary>
        /// For the Positionen tab, a key is set only when exactly one request is selected. For
        /// example, selecting three requests sets key 0, while selecting one with key 42 sets 42.
        /// The query tab instead receives all three keys, or is cleared when nothing is selected.
        /// </summary>
        private void LoadTabContent()
        {
            if (tabControlPositionen.SelectedTab == tabPagePositionen)
            {
                if (_dlvPreisanfragen.SelectedItems.Count == 1)
                {
                    Positionen.PreisanfrageKey = this._dlvPreisanfragen.SelectedItem?.PreisanfrageKey ?? 0;
                }
                else
                {
                    Positionen.PreisanfrageKey = 0;
                }
            }
            else
            {
                if (this._dlvPreisanfragen.SelectedItems.Any())
                {
                    // The returned task is not awaited and no cancellation token is passed, so
                    // this method returns before the grid finishes refreshing.
                    _containerController.RefreshGridAsync(_dlvPreisanfragen.SelectedItems.Select(x => x.PreisanfrageKey).ToReadOnly()
                        , default);
                }
                else
                {
                    _containerController.ClearGrid();
                }
            }
        }

        #region Properties

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal PreisanfragelisteDataSource? Preisanfragen
        {
            get => this._dataSource;
            set
            {
                // The old manager is disposed, and the output and filter sources are cleared,
                // before anything is bound to the new value. This way nothing keeps pointing at
                // the replaced source.
                this._dataSource = value;

                this._preisanfragenManager?.Dispose();

                this.btnBestellungAusgabe.DataSource = null;
                this.FilterControl.DataSource = null;

                if (value is not null)
                {
                    this.FilterControl.DataSource = value.Filter;
                    // The manager links the list view, the data source and the status label. The
                    // status label is passed only for price requests.
                    this._preisanfragenManager = new ListViewAsyncDataManager<PreisanfrageViewModel>(this.lvPreisanfragen, value, this.lblStatus);
                }
                else
                {
                    this.lvPreisanfragen.DataSource = null;
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal PreisanfragePositionslisteDataSource? Positionen
        {
            get => this._positionen;
            set
            {
                this._positionen = value;
                // Same replace-and-dispose order as Preisanfragen, but there is no filter or
                // status label to reset.
                this._positionenManager?.Dispose();

                if (value is not null)
                {
                    this._positionenManager = new ListViewAsyncDataManager<PositionViewModel>(this.lvPositionen, value);
                }
                else
                {
                    this.lvPositionen.DataSource = null;
                }
            }
        }

        public ISimpleAction ActionPreisanfrageAnlegen => this._actionPreisanfrageAnlegen;

        #endregion

        /// <summary>
        /// All five output events of the output control arrive here. Output elements of any other
        /// type are ignored.
        /// </summary>
        private void AusgabeExecute(object? sender, AusgabeControlAusgabeEventArgs e)
        {
            if (e.AusgabeElement is not LieferantenPreisanfrageAusgabeElement element)
            {
                return;
            }

            // Every order in the element is set to in progress. ToList materializes the cast
            // sequence before any status changes.
            foreach (var auftrag in element.Vorgänge.Cast<cylatroLieferantenbestellung>().ToList())
            {
                auftrag.setzeStatusInBearbeitung();
            }

            // Reloads the list so the new statuses show. This relies on Preisanfragen having been
            // assigned.
            this._dataSource!.Refresh();
        }

        private static bool CanOpenArtikel(IList<PositionViewModel> items)
        {
            return Rechte.Instance.CheckRecht(BenutzerRecht.ArtikelAnzeigen);
        }

        private static bool CanPreisanfrageLoeschen(IList<PreisanfrageViewModel> items)
        {
            return Rechte.Instance.CheckRecht(BenutzerRecht.AngebotLoeschen);
        }

        /// <summary>
        /// Both async managers are disposed first. The WPF element host is disposed together with
        /// the designer components, and only when components exists.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this._preisanfragenManager?.Dispose();
                this._positionenManager?.Dispose();
            }

            if (disposing && components != null)
            {
                elementHostCustomerSql.DisposeElementHost();

                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
