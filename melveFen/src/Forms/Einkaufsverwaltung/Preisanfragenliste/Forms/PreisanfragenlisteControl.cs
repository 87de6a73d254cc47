/*
 * A WinForms user control that shows a list of price requests above a tabbed detail area. One tab
 * shows the positions of the selected request, and the other hosts a WPF customer-query grid. The
 * constructor binds a set of actions to buttons and context-menu items, and feeds each action the
 * live selection of either the request list or the positions list; callers attach their handlers
 * through the public action properties. Setting Preisanfragen or Positionen swaps in a data source
 * together with an async data manager that loads it into the matching list. Each selection change
 * rebuilds the output control's element and refreshes only the visible detail tab, and finished
 * output sets the output requests to in progress and reloads the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using JetBrains.Annotations;
using talteNor.Actions;
using melveFen.Classes.ListView;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Extensions;
using melveFen.Forms.Ausgabe.Controls;
using melveFen.Forms.Einkaufsverwaltung.Preisanfragenliste.Models;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Ausgabe.Elemente;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Wawi.CustomerQueries.Contracts;
using privaNix;
using melveFen.WawiKern;
using CYLATRO.Infrastructure.Ioc;

namespace melveFen.Forms.Einkaufsverwaltung.Preisanfragenliste.Forms
{
    /// <summary>
    /// This UserControl is the View to the PreisanfragenlisteController
    /// </summary>
    public class PreisanfragenlisteControl : cylatroUserControl
    {
        /// <summary>
        /// Resolved, given its context and initialized in the constructor, then read for the WPF
        /// content. Selection changes refresh or clear it, and the HandleDestroyed handler closes
        /// it.
        /// </summary>
        private readonly IQueryTabContainerController queryTabContainerController;

        #region ListView-Actions

        /// <summary>
        /// Has no Element, so it runs without any selection. It is exposed as
        /// ActionPreisanfrageAnlegen and bound in the constructor to btn_Öffnen and the first item
        /// of the request context menu.
        /// </summary>
        private readonly SimpleAction ActionNeuePreisanfrage = new SimpleAction();

        private readonly AusgabeToolStripItem ActionErstellen = new AusgabeToolStripItem();

        /// <summary>
        /// This action opens the currently selected PreisanfrageViewModel
        /// </summary>
        private readonly ElementAction<IList<PreisanfrageViewModel>> actionPreisAnfrageOeffnen = ActionFactory.ForSingleArgument<PreisanfrageViewModel>();

        /// <summary>
        /// This action duplicates the currently selected PreisanfrageViewModel
        /// </summary>
        private readonly ElementAction<IList<PreisanfrageViewModel>> actionPreisAnfrageDuplizieren = ActionFactory.ForSingleArgument<PreisanfrageViewModel>();

        /// <summary>
        /// This action deletes the currently selected PreisanfrageViewModels
        /// </summary>
        private readonly ElementAction<IList<PreisanfrageViewModel>> actionPreisAnfrageLoeschen = ActionFactory.ForSingleArgument<PreisanfrageViewModel>(p => Rechte.Instance.CheckRecht(BenutzerRecht.ZusatzModul_Preisanfragen_entfernen_Preisanfrageliste));

        /// <summary>
        /// This action forwards a PreisanfrageViewModel to Bestellung
        /// </summary>
        private readonly ElementAction<IList<PreisanfrageViewModel>> actionPreisAnfrageBestellung = ActionFactory.ForSingleArgument<PreisanfrageViewModel>();

        /// <summary>
        /// This action changes the warehouse of selected <see cref="PreisanfrageViewModel"/>
        /// </summary>
        private readonly ElementAction<IList<PreisanfrageViewModel>> actionBestellungLagerAendern = ActionFactory.ForAtLeastOneArgument<PreisanfrageViewModel>();

        /// <summary>
        /// This action opens the article of the selected <see cref="PositionViewModel"/>
        /// </summary>
        private readonly ElementAction<IList<PositionViewModel>> actionArtikelOeffnen = ActionFactory.ForSingleArgument<PositionViewModel>(p => Rechte.Instance.CheckRecht(BenutzerRecht.Artikel_Artikel_bearbeiten_Artikelverwaltung));

        /// <summary>
        /// This action reduces the order quantity of the selected positions to zero
        /// </summary>
        private readonly ElementAction<IList<PositionViewModel>> actionBestellmengeReduzieren = ActionFactory.ForAtLeastOneArgument<PositionViewModel>();

        /// <summary>
        /// This action sets the status of a supplier quote to confirmed
        /// </summary>
        private readonly ElementAction<IList<PreisanfrageViewModel>> actionPreisanfrageBestaetigtSetzten = ActionFactory.ForAtLeastOneArgument<PreisanfrageViewModel>();

        /// <summary>
        /// This action sets the status of supplier quote to unconfirmed
        /// </summary>
        private readonly ElementAction<IList<PreisanfrageViewModel>> actionPreisanfrageUnbestaetigtSetzten = ActionFactory.ForAtLeastOneArgument<PreisanfrageViewModel>();

        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private FilterControl filterControl;
        private System.Windows.Forms.ContextMenuStrip ContextMenu_Preisanfragen;
        private System.Windows.Forms.SplitContainer splitContainer_Preisanfragen;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Preisanfragen;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_links;
        /// <summary>
        /// Its DataSource is replaced on each request selection change and cleared whenever
        /// Preisanfragen is set. Its five output events all go to ControlAusgabeFertig.
        /// </summary>
        private Ausgabe.Controls.AusgabeControl ControlAusgabe;
        /// <summary>
        /// Created with components and placed inside ControlAusgabe rather than directly in the
        /// flow panel.
        /// </summary>
        private privaNix.SplitButton btn_Neu;
        private privaNix.SplitButton btn_Erstellen;
        private System.Windows.Forms.Button btn_Öffnen;
        private System.Windows.Forms.Button btn_Duplizieren;
        /// <summary>
        /// Bound to the delete action together with btn_Löschen, so both buttons run the same
        /// delete.
        /// </summary>
        private System.Windows.Forms.Button btn_Entfernen;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_rechts;
        /// <summary>
        /// Passed to the request list's async data manager in the Preisanfragen setter. The
        /// positions manager gets no label.
        /// </summary>
        private System.Windows.Forms.Label lbl_ResultCount;
        private System.Windows.Forms.Button btn_ZuBestellung;
        /// <summary>
        /// Its selected tab decides in DetermineCustomQueryContent which detail view is loaded.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tp_PreisanfragePosition;
        private System.Windows.Forms.TabPage CustomerSQLTabPage;
        /// <summary>
        /// Hosts the WPF content control that the constructor builds from the query controller's
        /// view model.
        /// </summary>
        private System.Windows.Forms.Integration.ElementHost _elementHost;
        private System.Windows.Forms.Button btn_Löschen;
        /// <summary>
        /// Request list with multi-selection. Its SelectionChanged drives both the output element
        /// and the detail tab.
        /// </summary>
        private CYLATRO.Common.Forms.ListView.DataListView preisAnfragenlisteWawi;
        /// <summary>
        /// Positions list. Its source key follows the request selection only while the positions
        /// tab is shown.
        /// </summary>
        private CYLATRO.Common.Forms.ListView.DataListView preisanfragenlisteWawiPositionen;
        private System.Windows.Forms.ContextMenuStrip ContextMenu_Position;
        private System.Windows.Forms.ToolStripMenuItem ÖffnenToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem ÖffnenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DuplizierenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem LöschenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem BestellungErstellenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bmeAufRestReduzierenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem artikelÖffnenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EinkaufsstatusToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bestätigtToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem unbestätigtToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lagerplatzÄndernToolStripMenuItem;

        #region Native Windows-Methods to fix tabbing
        /// <summary>
        /// The Win32 calls that set the tab control's extended window style, used only by the
        /// HandleCreated handler in the constructor.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true)]
        private static extern int GetWindowLong(HandleRef hWnd, int nIndex);
        /// <summary>
        /// The handler does not read SetWindowLong's return value, which is the previous style.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int SetWindowLong(HandleRef hWnd, int nIndex, int dwNewLong);
        #endregion

        /// <summary>
        /// Creates a new instance of a <see cref="PreisanfragenlisteControl"/>
        /// </summary>
        public PreisanfragenlisteControl()
        {
            // Must run first, because every line below uses the controls it creates.
            InitializeComponent();
            // Replaces the placeholder captions that the designer gives both tab pages.
            AktualisiereTexte();

            // Remove and edit commands on the list go through the same actions as the buttons, so
            // the permission checks in their predicates apply there too.
            preisAnfragenlisteWawi.RemoveCommand = ActionPreisAnfrageLoeschen;
            // The list's edit command runs the same open action as the context-menu item, on the
            // same selection.
            preisAnfragenlisteWawi.EditCommand = ActionPreisAnfrageOeffnen;
            // Rebuilds the output element and refreshes the visible detail tab on every selection
            // change.
            preisAnfragenlisteWawi.SelectionChanged += ÖffnenEreignis;

            // Typed wrappers expose SelectedItems as view models, and the actions below share that
            // live selection as their argument.
            preisanfragenListView = new TypedDataListView<PreisanfrageViewModel>(preisAnfragenlisteWawi);
            // Same wrapping for the positions list, whose selection feeds the two position
            // actions.
            positionenListView = new TypedDataListView<PositionViewModel>(preisanfragenlisteWawiPositionen);

            // The edit command on a position opens its article, so the article permission
            // predicate applies there too.
            preisanfragenlisteWawiPositionen.EditCommand = ActionArtikelOeffnen;

            // One action drives both controls, so enabling or running it affects them alike.
            ActionNeuePreisanfrage.Bind(btn_Öffnen, ÖffnenToolStripMenuItem1);

            // Single-argument actions get the whole selection list but take only a single item,
            // while ForAtLeastOneArgument actions take one or more.
            ActionPreisAnfrageOeffnen.Element = preisanfragenListView.SelectedItems;
            // Besides the list's edit command, open is reachable only from the context menu, since
            // btn_Öffnen belongs to the new-request action.
            ActionPreisAnfrageOeffnen.Bind(ÖffnenToolStripMenuItem);

            ActionPreisAnfrageDuplizieren.Element = preisanfragenListView.SelectedItems;
            // Duplicate takes a single request, like open, but also has a button.
            ActionPreisAnfrageDuplizieren.Bind(btn_Duplizieren, DuplizierenToolStripMenuItem);

            ActionPreisAnfrageLoeschen.Element = preisanfragenListView.SelectedItems;
            ActionPreisAnfrageLoeschen.Bind(btn_Entfernen, LöschenToolStripMenuItem);
            // A second Bind call adds btn_Löschen to the same action, so three controls share the
            // delete action and its permission check.
            ActionPreisAnfrageLoeschen.Bind(btn_Löschen);

            ActionPreisAnfrageBestellung.Element = preisanfragenListView.SelectedItems;
            // Single-argument, so forwarding to an order takes one selected request.
            ActionPreisAnfrageBestellung.Bind(btn_ZuBestellung, BestellungErstellenToolStripMenuItem);

            ActionBestellungLagerAendern.Element = preisanfragenListView.SelectedItems;
            // At-least-one action, so one warehouse change can cover several selected requests.
            ActionBestellungLagerAendern.Bind(lagerplatzÄndernToolStripMenuItem);

            ActionPreisanfrageBestaetigtSetzten.Element = preisanfragenListView.SelectedItems;
            // Confirm accepts a multi-selection and sits under the Einkaufsstatus submenu.
            ActionPreisanfrageBestaetigtSetzten.Bind(bestätigtToolStripMenuItem);

            ActionPreisanfrageUnbestaetigtSetzten.Element = preisanfragenListView.SelectedItems;
            // Unconfirm mirrors confirm on the same selection and submenu.
            ActionPreisanfrageUnbestaetigtSetzten.Bind(unbestätigtToolStripMenuItem);

            // Position actions are bound to the positions list selection, not the request list.
            ActionBestellmengeReduzieren.Element = positionenListView.SelectedItems;
            // Takes one or more selected positions from the positions list.
            ActionBestellmengeReduzieren.Bind(bmeAufRestReduzierenToolStripMenuItem);

            ActionArtikelOeffnen.Element = positionenListView.SelectedItems;
            // Single-argument, so the article opens for one selected position only.
            ActionArtikelOeffnen.Bind(artikelÖffnenToolStripMenuItem);

            // The query controller is set up before the WPF content is built, because
            // ContentViewModel is read from it a few lines below.
            queryTabContainerController = new InstanceResolver().GetInstance<IQueryTabContainerController>();
            // The context limits the controller to the customer queries of the price request list
            // module. It is set before Initialize.
            queryTabContainerController.SetKontext(CustomerQueryContext.PreisanfrageListeModul);
            // Runs after SetKontext so that initialization sees the module context.
            queryTabContainerController.Initialize();

            // Closes the query controller when the native window is destroyed, not when it is only
            // recreated. Dispose does not close it.
            HandleDestroyed += (a, b) => { if (!RecreatingHandle) queryTabContainerController.Close(); };

            // The WPF host gets a DevExpress-themed content control. Content and DataContext both
            // point at the same view model.
            var control = ContentControlFactory.CreateContentControlWithDevExpressTheme();
            control.Content = queryTabContainerController.ContentViewModel;
            control.DataContext = queryTabContainerController.ContentViewModel;
            // Assigning Child places the WPF control inside the WinForms tab page.
            _elementHost.Child = control;

            // Reloading on a tab switch is needed because DetermineCustomQueryContent only
            // refreshes the tab that is visible.
            tabControl1.SelectedIndexChanged += delegate { DetermineCustomQueryContent(); };

            //Lets the tab key reach the controls inside the tab pages (WS_EX_CONTROLPARENT)
            this.tabControl1.HandleCreated += delegate
            {
                // Guards against a missing native handle, since Get/SetWindowLong need a live
                // window.
                if (this.tabControl1.Handle != IntPtr.Zero)
                {
                    // HandleRef keeps this control from being garbage collected while the native
                    // calls run.
                    var hRef = new HandleRef(this, tabControl1.Handle);
                    // Reads the window's extended style (index -20 is GWL_EXSTYLE) and ORs in
                    // 0x10000, keeping every style bit already set. The handle is recreated when
                    // the window is rebuilt, so this runs on each HandleCreated rather than once.
                    SetWindowLong(hRef, -20, GetWindowLong(hRef, -20) | 0x10000);
                }
            };

        }

        /// <summary>
        /// Enables/Disables the CustomListView
        /// </summary>
        /// <returns>This PreisanfragenlisteControl</returns>
        public PreisanfragenlisteControl EnableCustomListView()
        {
            // Switches the request list to automatic column generation. It returns this so calls
            // can be chained.
            preisAnfragenlisteWawi.ColumnGeneration = ListViewColumnGeneration.Automatic;
            // Returns the same instance, not a new control.
            return this;
        }

        #region Actions

        /// <summary>
        /// Action for creating a new preisanfrage
        /// </summary>
        public ISimpleAction ActionPreisanfrageAnlegen => ActionNeuePreisanfrage;

        /// <summary>
        /// Action for opening a preisanfrage
        /// </summary>
        public ElementAction<IList<PreisanfrageViewModel>> ActionPreisAnfrageOeffnen => actionPreisAnfrageOeffnen;

        /// <summary>
        /// Action for duplicating a preisanfrage
        /// </summary>
        public ElementAction<IList<PreisanfrageViewModel>> ActionPreisAnfrageDuplizieren => actionPreisAnfrageDuplizieren;

        /// <summary>
        /// Action for deleting a preisanfrage
        /// </summary>
        public ElementAction<IList<PreisanfrageViewModel>> ActionPreisAnfrageLoeschen => actionPreisAnfrageLoeschen;

        /// <summary>
        /// Action for switching to bestellungliste
        /// </summary>
        public ElementAction<IList<PreisanfrageViewModel>> ActionPreisAnfrageBestellung => actionPreisAnfrageBestellung;

        /// <summary>
        /// Action for changing the warehouse
        /// </summary>
        public ElementAction<IList<PreisanfrageViewModel>> ActionBestellungLagerAendern => actionBestellungLagerAendern;

        /// <summary>
        /// Action for opening an artikel
        /// </summary>
        public ElementAction<IList<PositionViewModel>> ActionArtikelOeffnen => actionArtikelOeffnen;

        /// <summary>
        /// Action for reducing the amount of bestellmenge to zero
        /// </summary>
        public ElementAction<IList<PositionViewModel>> ActionBestellmengeReduzieren => actionBestellmengeReduzieren;

        /// <summary>
        /// Action for setting status of supplier quote to confirmed
        /// </summary>
        public ElementAction<IList<PreisanfrageViewModel>> ActionPreisanfrageBestaetigtSetzten => actionPreisanfrageBestaetigtSetzten;

        /// <summary>
        /// Action for setting status of supplier quote to unconfirmed
        /// </summary>
        public ElementAction<IList<PreisanfrageViewModel>> ActionPreisanfrageUnbestaetigtSetzten => actionPreisanfrageUnbestaetigtSetzten;

        #endregion

        /// <summary>
        /// Updates text elements
        /// </summary>
        private void AktualisiereTexte()
        {
            // The resource strings override the designer placeholder captions. They are set once,
            // at construction.
            tp_PreisanfragePosition.Text = Properties.Resources.Einkaufsverwaltung_Uebersicht_Tab_Positionen;
            CustomerSQLTabPage.Text = Properties.Resources.Einkaufsverwaltung_Uebersicht_Tab_CustomerSql;
        }

        /// <summary>
        /// Occurs when preisAnfragenlisteWawi selection changed
        /// </summary>
        private void ÖffnenEreignis(object sender, EventArgs e)
        {
            // Each selection change builds a new output element from the keys of every selected
            // request, so printing or mailing acts on the whole multi-selection.
            ControlAusgabe.DataSource = new LieferantenPreisanfrageAusgabeElement(preisanfragenListView.SelectedItems.Select(p => p.PreisanfrageKey));
            // Runs after the output element is rebuilt, so both react to the same selection.
            DetermineCustomQueryContent();
        }

        /// <summary>
        /// Updates only the detail tab that is visible, so a hidden tab never triggers a load.
        /// Switching tabs calls this again, so the newly shown tab catches up with the current
        /// selection.
        /// </summary>
        private void DetermineCustomQueryContent()
        {
            //The query should only be refreshed for the current tab
            if (tabControl1.SelectedTab == tp_PreisanfragePosition)
            {
                // Positions load only for exactly one selected request. No selection or a
                // multi-selection sets key 0, which clears the positions list.
                if (preisanfragenListView.SelectedItems.Count == 1)
                {
                    // SelectedItem is null-checked even though the count is 1, and falls back to
                    // the same key 0.
                    Positionen.PreisanfrageKey = preisanfragenListView.SelectedItem?.PreisanfrageKey ?? 0;
                }
                else
                {
                    // Only the key on the existing positions source changes here. The Positionen
                    // setter and its manager are not replaced.
                    Positionen.PreisanfrageKey = 0;
                }
            }
            else
            {
                // The customer query grid also needs exactly one request. With none or several it
                // is cleared, not left showing an old result.
                if (preisanfragenListView.SelectedItems.Count == 1)
                {
                    // The result is not awaited, so the handler returns at once and the grid fills
                    // in later. A selection change in the meantime starts a second refresh without
                    // cancelling the first.
                    queryTabContainerController.RefreshGridAsync(preisanfragenListView.SelectedItems.First().PreisanfrageKey).ConfigureAwait(false);
                }
                else
                {
                    queryTabContainerController.ClearGrid();
                }
            }
        }

        /// <summary>
        /// The preisanfrageliste datasource
        /// </summary>
        [CanBeNull]
        internal PreisanfragelisteDataSource Preisanfragen
        {
            // Returns the last assigned source. It is null before the first assignment or after
            // null was set.
            get { return preisanfragenInternal; }
            // Order matters. The old async manager is disposed and the filter and output sources
            // are detached before a new manager is attached, so two managers never feed the same
            // list. Null leaves an empty list and no filter.
            set
            {
                // Stored first, so the getter already returns the new source while the old manager
                // is torn down.
                preisanfragenInternal = value;
                // Null-conditional because no manager exists before the first non-null assignment.
                tsPreisAnfragen?.Dispose();
                // The output element is only rebuilt on the next selection change of the request
                // list.
                ControlAusgabe.DataSource = null;
                filterControl.DataSource = null;

                if (value != null)
                {
                    // The filter control edits the Filter of the new source.
                    filterControl.DataSource = value.Filter;
                    // The manager ties the list, the source and the result label together. It is
                    // disposed on the next assignment or in Dispose.
                    tsPreisAnfragen = new ListViewAsyncDataManager<PreisanfrageViewModel>(preisAnfragenlisteWawi, value, lbl_ResultCount);
                }
                else
                {
                    // With no new manager, the list's own DataSource is cleared so that old rows
                    // do not stay visible.
                    preisAnfragenlisteWawi.DataSource = null;
                }
            }
        }

        /// <summary>
        /// The preisanfrageliste datasource
        /// </summary>
        internal PreisanfragePositionslisteDataSource Positionen
        {
            // Returns the last assigned positions source, whose key DetermineCustomQueryContent
            // sets.
            get { return positionenInternal; }
            // The old positions manager is disposed before its replacement is created. No
            // result-count label is passed, so positions show no count.
            set
            {
                positionenInternal = value;
                // Setting the same source again also disposes and recreates the manager, which
                // reloads the list.
                tsPreisanfragePositionen?.Dispose();

                if (value != null)
                {
                    // Positions load into preisanfragenlisteWawiPositionen through this manager.
                    tsPreisanfragePositionen = new ListViewAsyncDataManager<PositionViewModel>(preisanfragenlisteWawiPositionen, value, null);
                }
                else
                {
                    // As with the request list, a null source clears the list directly.
                    preisanfragenlisteWawiPositionen.DataSource = null;
                }
            }
        }

        /// <summary>
        /// Occurs when the ControlAusgabe is finished
        /// </summary>
        private void ControlAusgabeFertig(object sender, melveFen.Forms.Ausgabe.Controls.AusgabeControlAusgabeEventArgs e)
        {
            // Only request output is handled. Every other output element type is ignored.
            var ausgabeLieferantenpreisanfrage = e.AusgabeElement as LieferantenPreisanfrageAusgabeElement;
            // The as cast yields null for any other element type, so those events pass without a
            // status change or reload.
            if (ausgabeLieferantenpreisanfrage != null)
            {
                // Each printed, exported, faxed, mailed or saved request is set to "in
                // Bearbeitung". ToList takes a snapshot, so the loop does not run over a live
                // sequence while statuses change.
                foreach (var vorgang in ausgabeLieferantenpreisanfrage.Vorgänge.Cast<cylatroLieferantenbestellung>().ToList())
                {
                    // Each order object moves to in progress, and the reload below then shows the
                    // new status in the list.
                    vorgang.setzeStatusInBearbeitung();
                }

                //Reload datasource to refresh list with changed status of object
                Preisanfragen.Refresh();
            }
        }

        #region FieldsAndProperties

        /// <summary>
        /// Replaced by the Preisanfragen setter, and disposed there or in Dispose.
        /// </summary>
        private ListViewAsyncDataManager<PreisanfrageViewModel> tsPreisAnfragen;
        /// <summary>
        /// Handled the same way by the Positionen setter.
        /// </summary>
        private ListViewAsyncDataManager<PositionViewModel> tsPreisanfragePositionen;
        /// <summary>
        /// Backing field of Preisanfragen, null until first assigned.
        /// </summary>
        private PreisanfragelisteDataSource preisanfragenInternal;
        /// <summary>
        /// Backing field of Positionen, whose key the detail refresh changes.
        /// </summary>
        private PreisanfragePositionslisteDataSource positionenInternal;

        /// <summary>
        /// Created once in the constructor. Its SelectedItems is the Element of every request
        /// action.
        /// </summary>
        private readonly TypedDataListView<PreisanfrageViewModel> preisanfragenListView;
        /// <summary>
        /// Its SelectedItems is the Element of both position actions.
        /// </summary>
        private readonly TypedDataListView<PositionViewModel> positionenListView;
        #endregion

        #region Dispose
        /// <summary>
        /// Diposes components
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components and the async data managers are disposed here. The managers are
            // also released when their data source properties are replaced.
            if (disposing)
            {
                // Null-conditional because either setter may never have run with a value.
                tsPreisAnfragen?.Dispose();
                tsPreisanfragePositionen?.Dispose();
            }
            // components holds the context menus and split buttons that InitializeComponent
            // created with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal runs last, after the managers are released.
            base.Dispose(disposing);
        }


        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            filterControl = new FilterControl();
            splitContainer_Preisanfragen = new System.Windows.Forms.SplitContainer();
            tableLayoutPanel_Preisanfragen = new System.Windows.Forms.TableLayoutPanel();
            preisAnfragenlisteWawi = new CYLATRO.Common.Forms.ListView.DataListView();
            ContextMenu_Preisanfragen = new System.Windows.Forms.ContextMenuStrip( this.components );
            ÖffnenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            ÖffnenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            DuplizierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            LöschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            BestellungErstellenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            EinkaufsstatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            bestätigtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            unbestätigtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            lagerplatzÄndernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            flowLayoutPanel_links = new System.Windows.Forms.FlowLayoutPanel();
            btn_Öffnen = new System.Windows.Forms.Button();
            ControlAusgabe = new melveFen.Forms.Ausgabe.Controls.AusgabeControl();
            btn_Neu = new privaNix.SplitButton(components);
            btn_Erstellen = new privaNix.SplitButton( this.components );
            btn_Duplizieren = new System.Windows.Forms.Button();
            btn_Entfernen = new System.Windows.Forms.Button();
            btn_Löschen = new System.Windows.Forms.Button();
            btn_ZuBestellung = new System.Windows.Forms.Button();
            tableLayoutPanel_rechts = new System.Windows.Forms.TableLayoutPanel();
            lbl_ResultCount = new System.Windows.Forms.Label();
            tabControl1 = new System.Windows.Forms.TabControl();
            tp_PreisanfragePosition = new System.Windows.Forms.TabPage();
            preisanfragenlisteWawiPositionen = new CYLATRO.Common.Forms.ListView.DataListView();
            ContextMenu_Position = new System.Windows.Forms.ContextMenuStrip( this.components );
            bmeAufRestReduzierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            artikelÖffnenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            CustomerSQLTabPage = new System.Windows.Forms.TabPage();
            _elementHost = new System.Windows.Forms.Integration.ElementHost();
            tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer_Preisanfragen).BeginInit();
            splitContainer_Preisanfragen.Panel1.SuspendLayout();
            splitContainer_Preisanfragen.Panel2.SuspendLayout();
            splitContainer_Preisanfragen.SuspendLayout();
            tableLayoutPanel_Preisanfragen.SuspendLayout();
            ContextMenu_Preisanfragen.SuspendLayout();
            tableLayoutPanel5.SuspendLayout();
            flowLayoutPanel_links.SuspendLayout();
            ControlAusgabe.SuspendLayout();
            tableLayoutPanel_rechts.SuspendLayout();
            tabControl1.SuspendLayout();
            tp_PreisanfragePosition.SuspendLayout();
            ContextMenu_Position.SuspendLayout();
            CustomerSQLTabPage.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            tableLayoutPanel.ColumnCount = 1;
            tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel.Controls.Add(filterControl, 0, 0);
            tableLayoutPanel.Controls.Add(splitContainer_Preisanfragen, 0, 1);
            tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel.Name = "tableLayoutPanel";
            tableLayoutPanel.RowCount = 3;
            tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel.Size = new System.Drawing.Size(1063, 510);
            tableLayoutPanel.TabIndex = 0;
            // 
            // filterControl
            // 
            filterControl.AutoSize = true;
            filterControl.Dock = System.Windows.Forms.DockStyle.Fill;
            filterControl.Location = new System.Drawing.Point(4, 4);
            filterControl.Margin = new System.Windows.Forms.Padding(4);
            filterControl.Name = "filterControl";
            filterControl.Size = new System.Drawing.Size(1055, 56);
            filterControl.TabIndex = 1;
            // 
            // splitContainer_Preisanfragen
            // 
            splitContainer_Preisanfragen.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer_Preisanfragen.Location = new System.Drawing.Point(3, 67);
            splitContainer_Preisanfragen.Name = "splitContainer_Preisanfragen";
            splitContainer_Preisanfragen.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer_Preisanfragen.Panel1
            // 
            splitContainer_Preisanfragen.Panel1.Controls.Add(tableLayoutPanel_Preisanfragen);
            // 
            // splitContainer_Preisanfragen.Panel2
            // 
            splitContainer_Preisanfragen.Panel2.Controls.Add(tabControl1);
            splitContainer_Preisanfragen.Size = new System.Drawing.Size(1057, 440);
            splitContainer_Preisanfragen.SplitterDistance = 366;
            splitContainer_Preisanfragen.TabIndex = 16;
            // 
            // tableLayoutPanel_Preisanfragen
            // 
            tableLayoutPanel_Preisanfragen.AutoSize = true;
            tableLayoutPanel_Preisanfragen.ColumnCount = 1;
            tableLayoutPanel_Preisanfragen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel_Preisanfragen.Controls.Add(preisAnfragenlisteWawi, 0, 0);
            tableLayoutPanel_Preisanfragen.Controls.Add(tableLayoutPanel5, 0, 1);
            tableLayoutPanel_Preisanfragen.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel_Preisanfragen.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel_Preisanfragen.Name = "tableLayoutPanel_Preisanfragen";
            tableLayoutPanel_Preisanfragen.RowCount = 2;
            tableLayoutPanel_Preisanfragen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel_Preisanfragen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_Preisanfragen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel_Preisanfragen.Size = new System.Drawing.Size(1057, 366);
            tableLayoutPanel_Preisanfragen.TabIndex = 0;
            // 
            // preisAnfragenlisteWawi
            // 
            preisAnfragenlisteWawi.AllowRearrangingDragAndDrop = false;
            preisAnfragenlisteWawi.AllowSerialization = true;
            preisAnfragenlisteWawi.AutoSelectAddedItem = true;
            preisAnfragenlisteWawi.AutoSelectFirstItem = true;
            preisAnfragenlisteWawi.AutoSelectNextItemAfterRemoval = true;
            preisAnfragenlisteWawi.CheckBoxes = false;
            preisAnfragenlisteWawi.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            preisAnfragenlisteWawi.ContextMenuStrip = ContextMenu_Preisanfragen;
            preisAnfragenlisteWawi.DataMember = "";
            preisAnfragenlisteWawi.DataSource = null;
            preisAnfragenlisteWawi.Dock = System.Windows.Forms.DockStyle.Fill;
            preisAnfragenlisteWawi.EditCommand = null;
            preisAnfragenlisteWawi.EmptyListMessage = "";
            preisAnfragenlisteWawi.Filter = null;
            preisAnfragenlisteWawi.InfoText = null;
            preisAnfragenlisteWawi.IsLoading = false;
            preisAnfragenlisteWawi.Location = new System.Drawing.Point(4, 4);
            preisAnfragenlisteWawi.Margin = new System.Windows.Forms.Padding(4);
            preisAnfragenlisteWawi.MultiSelect = true;
            preisAnfragenlisteWawi.Name = "preisAnfragenlisteWawi";
            preisAnfragenlisteWawi.RemoveCommand = null;
            preisAnfragenlisteWawi.SelectedItem = null;
            preisAnfragenlisteWawi.Size = new System.Drawing.Size(1049, 315);
            preisAnfragenlisteWawi.TabIndex = 6;
            // 
            // ContextMenu_Preisanfragen
            // 
            ContextMenu_Preisanfragen.ImageScalingSize = new System.Drawing.Size(20, 20);
            ContextMenu_Preisanfragen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { ÖffnenToolStripMenuItem1, ÖffnenToolStripMenuItem, DuplizierenToolStripMenuItem, LöschenToolStripMenuItem, BestellungErstellenToolStripMenuItem, EinkaufsstatusToolStripMenuItem });
            ContextMenu_Preisanfragen.Name = "contextMenu_Preisanfragen";
            ContextMenu_Preisanfragen.Size = new System.Drawing.Size(321, 202);
            // 
            // ÖffnenToolStripMenuItem1
            // 
            ÖffnenToolStripMenuItem1.Name = "ÖffnenToolStripMenuItem1";
            ÖffnenToolStripMenuItem1.Size = new System.Drawing.Size(320, 22);
            ÖffnenToolStripMenuItem1.Text = "Neue Preisanfrage";
            // 
            // ÖffnenToolStripMenuItem
            // 
            ÖffnenToolStripMenuItem.Name = "ÖffnenToolStripMenuItem";
            ÖffnenToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            ÖffnenToolStripMenuItem.Text = "Öffnen";
            // 
            // DuplizierenToolStripMenuItem
            // 
            DuplizierenToolStripMenuItem.Name = "DuplizierenToolStripMenuItem";
            DuplizierenToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            DuplizierenToolStripMenuItem.Text = "Duplizieren";
            // 
            // LöschenToolStripMenuItem
            // 
            LöschenToolStripMenuItem.Name = "LöschenToolStripMenuItem";
            LöschenToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            LöschenToolStripMenuItem.Text = "Löschen";
            // 
            // BestellungErstellenToolStripMenuItem
            // 
            BestellungErstellenToolStripMenuItem.Name = "BestellungErstellenToolStripMenuItem";
            BestellungErstellenToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            BestellungErstellenToolStripMenuItem.Text = "neue Bestellung erstellen";
            // 
            // EinkaufsstatusToolStripMenuItem
            // 
            EinkaufsstatusToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { bestätigtToolStripMenuItem, unbestätigtToolStripMenuItem });
            EinkaufsstatusToolStripMenuItem.Name = "EinkaufsstatusToolStripMenuItem";
            EinkaufsstatusToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            EinkaufsstatusToolStripMenuItem.Text = "Einkaufsstatus";
            // 
            // bestätigtToolStripMenuItem
            // 
            bestätigtToolStripMenuItem.Name = "bestätigtToolStripMenuItem";
            bestätigtToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            bestätigtToolStripMenuItem.Text = "bestätigt";
            // 
            // unbestätigtToolStripMenuItem
            // 
            unbestätigtToolStripMenuItem.Name = "unbestätigtToolStripMenuItem";
            unbestätigtToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            unbestätigtToolStripMenuItem.Text = "unbestätigt";
            // 
            // lagerplatzÄndernToolStripMenuItem
            // 
            lagerplatzÄndernToolStripMenuItem.Name = "lagerplatzÄndernToolStripMenuItem";
            lagerplatzÄndernToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            lagerplatzÄndernToolStripMenuItem.Text = "Lagerplatz ändern";
            // 
            // tableLayoutPanel5
            // 
            tableLayoutPanel5.AutoSize = true;
            tableLayoutPanel5.ColumnCount = 2;
            tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel5.Controls.Add(flowLayoutPanel_links, 0, 0);
            tableLayoutPanel5.Controls.Add(tableLayoutPanel_rechts, 1, 0);
            tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel5.Location = new System.Drawing.Point(3, 326);
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            tableLayoutPanel5.RowCount = 1;
            tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel5.Size = new System.Drawing.Size(1051, 37);
            tableLayoutPanel5.TabIndex = 4;
            // 
            // flowLayoutPanel_links
            // 
            flowLayoutPanel_links.AutoSize = true;
            flowLayoutPanel_links.Controls.Add(btn_Öffnen);
            flowLayoutPanel_links.Controls.Add(ControlAusgabe);
            flowLayoutPanel_links.Controls.Add(btn_Duplizieren);
            flowLayoutPanel_links.Controls.Add(btn_Entfernen);
            flowLayoutPanel_links.Controls.Add(btn_Löschen);
            flowLayoutPanel_links.Controls.Add(btn_ZuBestellung);
            flowLayoutPanel_links.Dock = System.Windows.Forms.DockStyle.Fill;
            flowLayoutPanel_links.Location = new System.Drawing.Point(3, 3);
            flowLayoutPanel_links.Name = "flowLayoutPanel_links";
            flowLayoutPanel_links.Size = new System.Drawing.Size(701, 31);
            flowLayoutPanel_links.TabIndex = 3;
            // 
            // btn_Öffnen
            // 
            btn_Öffnen.AutoSize = true;

            btn_Öffnen.Location = new System.Drawing.Point(3, 3);
            btn_Öffnen.Name = "btn_Öffnen";
            btn_Öffnen.Size = new System.Drawing.Size(110, 23);
            btn_Öffnen.TabIndex = 21;
            btn_Öffnen.Text = "Öffnen";
            btn_Öffnen.UseVisualStyleBackColor = true;
            // 
            // ControlAusgabe
            // 
            ControlAusgabe.Controls.Add(btn_Neu);
            ControlAusgabe.Controls.Add(btn_Erstellen);
            ControlAusgabe.DataSource = null;
            ControlAusgabe.Location = new System.Drawing.Point(120, 4);
            ControlAusgabe.Margin = new System.Windows.Forms.Padding(4);
            ControlAusgabe.Name = "ControlAusgabe";
            ControlAusgabe.Size = new System.Drawing.Size(110, 23);
            ControlAusgabe.TabIndex = 5;
            ControlAusgabe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ControlAusgabe.AusgabeDrucken += ControlAusgabeFertig;
            ControlAusgabe.AusgabeExportieren += ControlAusgabeFertig;
            ControlAusgabe.AusgabeFaxen += ControlAusgabeFertig;
            ControlAusgabe.AusgabeMailen += ControlAusgabeFertig;
            ControlAusgabe.AusgabeSpeichern += ControlAusgabeFertig;
            //
            // btn_Neu
            //
            btn_Neu.AutoSize = true;

            btn_Neu.Dock = System.Windows.Forms.DockStyle.Fill;
            btn_Neu.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;

            btn_Neu.Location = new System.Drawing.Point(0, 0);
            btn_Neu.Name = "btn_Neu";
            btn_Neu.Size = new System.Drawing.Size(110, 23);
            btn_Neu.TabIndex = 1;
            btn_Neu.Text = "Neu...";
            btn_Neu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btn_Neu.UseVisualStyleBackColor = true;
            //
            // btn_Erstellen
            //
            btn_Erstellen.AutoSize = true;

            btn_Erstellen.Dock = System.Windows.Forms.DockStyle.Fill;
            btn_Erstellen.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;

            btn_Erstellen.Location = new System.Drawing.Point(0, 0);
            btn_Erstellen.Name = "btn_Erstellen";
            btn_Erstellen.Size = new System.Drawing.Size(110, 23);
            btn_Erstellen.TabIndex = 1;
            btn_Erstellen.Text = "Neu...";
            btn_Erstellen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btn_Erstellen.UseVisualStyleBackColor = true;
            // 
            // btn_Duplizieren
            // 
            btn_Duplizieren.AutoSize = true;
            btn_Duplizieren.Location = new System.Drawing.Point(237, 3);
            btn_Duplizieren.Name = "btn_Duplizieren";
            btn_Duplizieren.Size = new System.Drawing.Size(110, 23);
            btn_Duplizieren.TabIndex = 12;
            btn_Duplizieren.Text = "Duplizieren";
            btn_Duplizieren.UseVisualStyleBackColor = true;
            // 
            // btn_Entfernen
            // 
            btn_Entfernen.AutoSize = true;
            btn_Entfernen.Location = new System.Drawing.Point(353, 3);
            btn_Entfernen.Name = "btn_Entfernen";
            btn_Entfernen.Size = new System.Drawing.Size(110, 23);
            btn_Entfernen.TabIndex = 9;
            btn_Entfernen.Text = "Entfernen";
            btn_Entfernen.UseVisualStyleBackColor = true;
            // 
            // btn_Löschen
            // 
            btn_Löschen.AutoSize = true;
            btn_Löschen.Location = new System.Drawing.Point(469, 3);
            btn_Löschen.Name = "btn_Löschen";
            btn_Löschen.Size = new System.Drawing.Size(110, 23);
            btn_Löschen.TabIndex = 10;
            btn_Löschen.Text = "Löschen";
            btn_Löschen.UseVisualStyleBackColor = true;
            // 
            // btn_ZuBestellung
            // 
            btn_ZuBestellung.AutoSize = true;
            btn_ZuBestellung.Location = new System.Drawing.Point(585, 3);
            btn_ZuBestellung.Name = "btn_ZuBestellung";
            btn_ZuBestellung.Size = new System.Drawing.Size(113, 23);
            btn_ZuBestellung.TabIndex = 17;
            btn_ZuBestellung.Text = "Zu Bestellung";
            btn_ZuBestellung.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel_rechts
            // 
            tableLayoutPanel_rechts.AutoSize = true;
            tableLayoutPanel_rechts.ColumnCount = 1;
            tableLayoutPanel_rechts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_rechts.Controls.Add(lbl_ResultCount, 0, 0);
            tableLayoutPanel_rechts.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel_rechts.Location = new System.Drawing.Point(710, 3);
            tableLayoutPanel_rechts.Name = "tableLayoutPanel_rechts";
            tableLayoutPanel_rechts.RowCount = 2;
            tableLayoutPanel_rechts.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_rechts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel_rechts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel_rechts.Size = new System.Drawing.Size(338, 31);
            tableLayoutPanel_rechts.TabIndex = 6;
            // 
            // lbl_ResultCount
            // 
            lbl_ResultCount.AutoSize = true;
            lbl_ResultCount.Dock = System.Windows.Forms.DockStyle.Fill;
            lbl_ResultCount.Location = new System.Drawing.Point(3, 0);
            lbl_ResultCount.Name = "lbl_ResultCount";
            lbl_ResultCount.Size = new System.Drawing.Size(332, 13);
            lbl_ResultCount.TabIndex = 0;
            lbl_ResultCount.Text = "";
            lbl_ResultCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tp_PreisanfragePosition);
            tabControl1.Controls.Add(CustomerSQLTabPage);
            tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControl1.Location = new System.Drawing.Point(0, 0);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(1057, 70);
            tabControl1.TabIndex = 0;
            // 
            // tp_PreisanfragePosition
            // 
            tp_PreisanfragePosition.Controls.Add(preisanfragenlisteWawiPositionen);
            tp_PreisanfragePosition.Location = new System.Drawing.Point(4, 22);
            tp_PreisanfragePosition.Name = "tp_PreisanfragePosition";
            tp_PreisanfragePosition.Padding = new System.Windows.Forms.Padding(3);
            tp_PreisanfragePosition.Size = new System.Drawing.Size(1049, 44);
            tp_PreisanfragePosition.TabIndex = 0;
            tp_PreisanfragePosition.Text = "tp_PreisanfragePosition";
            tp_PreisanfragePosition.UseVisualStyleBackColor = true;
            // 
            // preisanfragenlisteWawiPositionen
            // 
            preisanfragenlisteWawiPositionen.AllowRearrangingDragAndDrop = false;
            preisanfragenlisteWawiPositionen.AllowSerialization = true;
            preisanfragenlisteWawiPositionen.AutoSelectAddedItem = true;
            preisanfragenlisteWawiPositionen.AutoSelectFirstItem = true;
            preisanfragenlisteWawiPositionen.AutoSelectNextItemAfterRemoval = true;
            preisanfragenlisteWawiPositionen.CheckBoxes = false;
            preisanfragenlisteWawiPositionen.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            preisanfragenlisteWawiPositionen.ContextMenuStrip = ContextMenu_Position;
            preisanfragenlisteWawiPositionen.DataMember = "";
            preisanfragenlisteWawiPositionen.DataSource = null;
            preisanfragenlisteWawiPositionen.Dock = System.Windows.Forms.DockStyle.Fill;
            preisanfragenlisteWawiPositionen.EditCommand = null;
            preisanfragenlisteWawiPositionen.EmptyListMessage = "";
            preisanfragenlisteWawiPositionen.Filter = null;
            preisanfragenlisteWawiPositionen.InfoText = null;
            preisanfragenlisteWawiPositionen.IsLoading = false;
            preisanfragenlisteWawiPositionen.Location = new System.Drawing.Point(3, 3);
            preisanfragenlisteWawiPositionen.Margin = new System.Windows.Forms.Padding(4);
            preisanfragenlisteWawiPositionen.MultiSelect = true;
            preisanfragenlisteWawiPositionen.Name = "preisanfragenlisteWawiPositionen";
            preisanfragenlisteWawiPositionen.RemoveCommand = null;
            preisanfragenlisteWawiPositionen.SelectedItem = null;
            preisanfragenlisteWawiPositionen.Size = new System.Drawing.Size(1043, 38);
            preisanfragenlisteWawiPositionen.TabIndex = 7;
            // 
            // ContextMenu_Position
            // 
            ContextMenu_Position.ImageScalingSize = new System.Drawing.Size(20, 20);
            ContextMenu_Position.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { bmeAufRestReduzierenToolStripMenuItem, artikelÖffnenToolStripMenuItem });
            ContextMenu_Position.Name = "contextMenu_PreisanfragenPosition";
            ContextMenu_Position.Size = new System.Drawing.Size(509, 48);
            ContextMenu_Position.Text = "";
            // 
            // bmeAufRestReduzierenToolStripMenuItem
            // 
            bmeAufRestReduzierenToolStripMenuItem.Name = "bmeAufRestReduzierenToolStripMenuItem";
            bmeAufRestReduzierenToolStripMenuItem.Size = new System.Drawing.Size(508, 22);
            bmeAufRestReduzierenToolStripMenuItem.Text = "Bestellmenge auf Null reduzieren";
            // 
            // artikelÖffnenToolStripMenuItem
            // 
            artikelÖffnenToolStripMenuItem.Name = "artikelÖffnenToolStripMenuItem";
            artikelÖffnenToolStripMenuItem.Size = new System.Drawing.Size(508, 22);
            artikelÖffnenToolStripMenuItem.Text = "Artikel öffnen";
            // 
            // CustomerSQLTabPage
            // 
            CustomerSQLTabPage.Controls.Add(_elementHost);
            CustomerSQLTabPage.Location = new System.Drawing.Point(4, 22);
            CustomerSQLTabPage.Name = "CustomerSQLTabPage";
            CustomerSQLTabPage.Padding = new System.Windows.Forms.Padding(3);
            CustomerSQLTabPage.Size = new System.Drawing.Size(1049, 44);
            CustomerSQLTabPage.TabIndex = 1;
            CustomerSQLTabPage.Text = "CustomerSQLTabPage";
            CustomerSQLTabPage.UseVisualStyleBackColor = true;
            // 
            // _elementHost
            // 
            _elementHost.Dock = System.Windows.Forms.DockStyle.Fill;
            _elementHost.Location = new System.Drawing.Point(3, 3);
            _elementHost.Name = "_elementHost";
            _elementHost.Size = new System.Drawing.Size(1043, 38);
            _elementHost.TabIndex = 0;
            _elementHost.Text = "_elementHost";
            _elementHost.Child = null;
            // 
            // PreisanfragenlisteControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel);
            Name = "PreisanfragenlisteControl";
            Size = new System.Drawing.Size(1063, 510);
            tableLayoutPanel.ResumeLayout(false);
            tableLayoutPanel.PerformLayout();
            splitContainer_Preisanfragen.Panel1.ResumeLayout(false);
            splitContainer_Preisanfragen.Panel1.PerformLayout();
            splitContainer_Preisanfragen.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer_Preisanfragen).EndInit();
            splitContainer_Preisanfragen.ResumeLayout(false);
            tableLayoutPanel_Preisanfragen.ResumeLayout(false);
            tableLayoutPanel_Preisanfragen.PerformLayout();
            ContextMenu_Preisanfragen.ResumeLayout(false);
            tableLayoutPanel5.ResumeLayout(false);
            tableLayoutPanel5.PerformLayout();
            flowLayoutPanel_links.ResumeLayout(false);
            flowLayoutPanel_links.PerformLayout();
            ControlAusgabe.ResumeLayout(false);
            ControlAusgabe.PerformLayout();
            tableLayoutPanel_rechts.ResumeLayout(false);
            tableLayoutPanel_rechts.PerformLayout();
            tabControl1.ResumeLayout(false);
            tp_PreisanfragePosition.ResumeLayout(false);
            ContextMenu_Position.ResumeLayout(false);
            CustomerSQLTabPage.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
