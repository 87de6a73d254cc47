/*
 * Lists subscriptions in a filterable list that loads asynchronously, shows the notes of a single
 * selected subscription, and has detail tabs for positions and a customer query grid. Every user
 * command becomes an action object that the host handles. The host assigns Abonnemente and
 * Positionen, and each setter disposes the previous async manager before building a new one around
 * the list or tree view. All subscription actions read one live selection collection from a typed
 * wrapper, so their enabled state follows the selection. After each load, the gross total is
 * summed in the background and shown only if the user holds the right to see it.
 */
namespace melveFen.Forms.Verkaufsverwaltung.Abonnementliste.Forms
{
    using talteNor.Actions;
    using privaNix;
    using melveFen.Classes;
    using melveFen.Classes.ListView;
    using melveFen.Forms.Verkaufsverwaltung.Abonnementliste.Models;
    using melveFen.Properties;
    using melveFen.WawiKern;
    using melveFen.Workflows;
    using prireTec.classes;
    using prireTec.Collections;
    using cyteVo.Core;
    using lanvaFen.Linq;
    using CYLATRO.Common.Forms.ListView;
    using CYLATRO.Common.Forms.ListView.Common;
    using CYLATRO.Data.Contracts.TransferObjects.Authorization;
    using CYLATRO.Infrastructure.Ioc;
    using CYLATRO.Shared.Extensions;
    using CYLATRO.Wawi.CustomerQueries.Contracts;
    using CYLATRO.WPF.Extensions;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    /// <summary>
    /// This control lists subscriptions and exposes each user operation as an action. The actions
    /// are enabled according to the current selection, and the host handles them when they are
    /// fired.
    /// </summary>
    public class AbonnementlisteControl : cylatroUserControl
    {
        /// <summary>
        /// Each action field is created once in the constructor and exposed only through a getter,
        /// so callers can attach to it but cannot replace it. InitializeEventHandlers later gives
        /// it its Element and its bound controls.
        /// </summary>
        readonly ElementAction<IList<AbonnementViewModel>> actionAbonnementAlleNachrichten;

        public IElementAction<IList<AbonnementViewModel>> ActionAbonnementAlleNachrichten
        {
            get { return this.actionAbonnementAlleNachrichten; }
        }

        /// <summary>
        /// Resolved in the constructor and set to the subscription context there. It is refreshed
        /// or cleared on every selection change and closed in OnHandleDestroyed.
        /// </summary>
        private readonly IQueryTabContainerController queryTabContainerController;

        /// <summary>
        /// Not created here: the notes control owns this action, and the property passes it through
        /// so the host handles it like the other actions.
        /// </summary>
        public IElementAction<HinweiseÄndernAction> HinweisBearbeiten
        {
            get { return this.hinweiseControl.HinweisBearbeitenAction; }
        }

        public IElementAction<HinweiseÄndernAction> AnmerkungenBearbeiten
        {
            get { return this.hinweiseControl.AnmerkungenBearbeitenAction; }
        }

        readonly ElementAction<IList<AbonnementViewModel>> actionAbonnementBearbeiten;

        public IElementAction<IList<AbonnementViewModel>> ActionAbonnementBearbeiten
        {
            get { return this.actionAbonnementBearbeiten; }
        }

        readonly ElementAction<IList<AbonnementViewModel>> actionAbonnementBearbeiterWechseln;

        public IElementAction<IList<AbonnementViewModel>> ActionAbonnementBearbeiterWechseln
        {
            get { return this.actionAbonnementBearbeiterWechseln; }
        }

        readonly ElementAction<IList<AbonnementViewModel>> actionAbonnementSteuerschluesselAktualisieren;

        public IElementAction<IList<AbonnementViewModel>> ActionAbonnementSteuerschluesselAktualisieren
        {
            get { return this.actionAbonnementSteuerschluesselAktualisieren; }
        }

        readonly ElementAction<IList<AbonnementViewModel>> actionAbonnementDuplizierenAlsAngebot;

        public IElementAction<IList<AbonnementViewModel>> ActionAbonnementDuplizierenAlsAngebot
        {
            get { return this.actionAbonnementDuplizierenAlsAngebot; }
        }

        readonly ElementAction<IList<AbonnementViewModel>> actionAbonnementDuplizierenAlsAuftrag;

        public IElementAction<IList<AbonnementViewModel>> ActionAbonnementDuplizierenAlsAuftrag
        {
            get { return this.actionAbonnementDuplizierenAlsAuftrag; }
        }

        readonly ElementAction<IList<AbonnementViewModel>> actionAbonnementDuplizierenAlsAbonnement;

        public IElementAction<IList<AbonnementViewModel>> ActionAbonnementDuplizierenAlsAbonnement
        {
            get { return this.actionAbonnementDuplizierenAlsAbonnement; }
        }

        readonly ElementAction<IList<AbonnementViewModel>> actionAbonnementKundenstatistik;

        public IElementAction<IList<AbonnementViewModel>> ActionAbonnementKundenstatistik
        {
            get { return this.actionAbonnementKundenstatistik; }
        }

        /// <summary>
        /// The second type parameter carries the customer key that the constructor derives from the
        /// selection, so the enable check runs on that key rather than on the list.
        /// </summary>
        readonly ElementAction<IList<AbonnementViewModel>, int> actionAbonnementKundeOeffnen;

        public ElementAction<IList<AbonnementViewModel>, int> ActionAbonnementKundeOeffnen
        {
            get { return this.actionAbonnementKundeOeffnen; }
        }

        readonly ElementAction<IList<AbonnementViewModel>> actionAbonnementLieferadresseKopieren;

        public IElementAction<IList<AbonnementViewModel>> ActionAbonnementLieferadresseKopieren
        {
            get { return this.actionAbonnementLieferadresseKopieren; }
        }

        readonly ElementAction<IList<AbonnementViewModel>> actionAbonnementLoeschen;

        public IElementAction<IList<AbonnementViewModel>> ActionAbonnementLoeschen
        {
            get { return this.actionAbonnementLoeschen; }
        }

        readonly ElementAction<IList<AbonnementViewModel>> actionAbonnementNachrichtSenden;

        public IElementAction<IList<AbonnementViewModel>> ActionAbonnementNachrichtSenden
        {
            get { return this.actionAbonnementNachrichtSenden; }
        }

        readonly ElementAction<IList<AbonnementViewModel>> actionAbonnementRechnungsadresseKopieren;

        public IElementAction<IList<AbonnementViewModel>> ActionAbonnementRechnungsadresseKopieren
        {
            get { return this.actionAbonnementRechnungsadresseKopieren; }
        }

        readonly ElementAction<IList<AbonnementViewModel>> actionAbonnementZusammenfassen;

        public IElementAction<IList<AbonnementViewModel>> ActionAbonnementZusammenfassen
        {
            get { return this.actionAbonnementZusammenfassen; }
        }

        /// <summary>
        /// Fired from OnAbonnementSelectionChanged after the notes control has been rebound, so
        /// handlers see the control already bound to the current selection.
        /// </summary>
        readonly ElementAction<IList<AbonnementViewModel>> actionAbonnementSelectionChanged;

        public IElementAction<IList<AbonnementViewModel>> ActionAbonnementSelectionChanged
        {
            get { return this.actionAbonnementSelectionChanged; }
        }

        /// <summary>
        /// Reads the position tree's selection instead of the subscription list. The tree's edit
        /// command uses this same action.
        /// </summary>
        readonly ElementAction<IList<AbonnementpositionViewModel>> actionPositionArtikelOeffnen;

        public IElementAction<IList<AbonnementpositionViewModel>> ActionPositionArtikelOeffnen
        {
            get { return this.actionPositionArtikelOeffnen; }
        }

        /// <summary>
        /// Bound to no control. OnWorkflowClicked fires it by hand with a WorkflowItems value built
        /// from the clicked entry and the selection.
        /// </summary>
        readonly ElementAction<WorkflowItems> actionAbonnementWorkflowAusfuehren;

        public IElementAction<WorkflowItems> ActionAbonnementWorkflowAusfuehren
        {
            get { return this.actionAbonnementWorkflowAusfuehren; }
        }

        /// <summary>
        /// Takes no selection, so the create button stays usable whatever is selected in the list.
        /// </summary>
        readonly SimpleAction actionSofortabonnementAnlegen;

        public SimpleAction ActionSofortabonnementAnlegen
        {
            get { return this.actionSofortabonnementAnlegen; }
        }

        /// <summary>
        /// The five order creation fields share the same due check. Only the plain variant drives
        /// the split button itself; the rest are bound to its menu entries.
        /// </summary>
        readonly ElementAction<IList<AbonnementViewModel>> actionAbonnementAuftragErstellen;

        readonly ElementAction<IList<AbonnementViewModel>> actionAbonnementAuftragErstellenVorschau;

        readonly ElementAction<IList<AbonnementViewModel>> actionAbonnementAuftragErstellenDrucken;

        readonly ElementAction<IList<AbonnementViewModel>> actionAbonnementAuftragErstellenMailen;

        readonly ElementAction<IList<AbonnementViewModel>> actionAbonnementAuftragErstellenDruckenMailen;

        readonly ElementAction<IList<AbonnementViewModel>> actionAbonnementEinkaufsliste;

        public IElementAction<IList<AbonnementViewModel>> ActionAbonnementAuftragErstellen
        {
            get { return this.actionAbonnementAuftragErstellen; }
        }

        public IElementAction<IList<AbonnementViewModel>> ActionAbonnementAuftragErstellenVorschau
        {
            get { return this.actionAbonnementAuftragErstellenVorschau; }
        }

        public IElementAction<IList<AbonnementViewModel>> ActionAbonnementAuftragErstellenDrucken
        {
            get { return this.actionAbonnementAuftragErstellenDrucken; }
        }

        public IElementAction<IList<AbonnementViewModel>> ActionAbonnementAuftragErstellenMailen
        {
            get { return this.actionAbonnementAuftragErstellenMailen; }
        }

        public IElementAction<IList<AbonnementViewModel>> ActionAbonnementAuftragErstellenDruckenMailen
        {
            get { return this.actionAbonnementAuftragErstellenDruckenMailen; }
        }

        public ElementAction<IList<AbonnementViewModel>> ActionAbonnementEinkaufsliste
        {
            get { return this.actionAbonnementEinkaufsliste; }
        }

        /// <summary>
        /// Currency code appended to the gross total label. Because it is read only in the
        /// constructor, later currency changes do not reach this control.
        /// </summary>
        readonly string waehrung;

        /// <summary>
        /// Replaced on every assignment to Abonnemente. It is built with labelAnzahl, so the count
        /// label is updated by the manager, not by this control.
        /// </summary>
        private ListViewAsyncDataManager<AbonnementViewModel> listViewDataManager;

        private AbonnementlisteDataSource abonnemente;

        /// <summary>
        /// Created in InitializeEventHandlers. Its SelectedItems collection is the Element of every
        /// subscription action, so it must exist before any of them is wired.
        /// </summary>
        private TypedDataListView<AbonnementViewModel> typedDataListView;

        /// <summary>
        /// Wraps the position tree so that the article action gets typed position models from its
        /// selection.
        /// </summary>
        private TypedDataTreeView<AbonnementpositionViewModel> treeViewItemCollection;

        private AbonnementpositionenlisteDataSource positionenDataSource;

        /// <summary>
        /// Recreated on every assignment to Positionen, each time with a fresh BindingCollection,
        /// so items from an earlier source are not carried over.
        /// </summary>
        private TreeViewAsyncDataManager<AbonnementpositionViewModel> positionenListView;

        /// <summary>
        /// The split buttons and context menus register with this container in InitializeComponent,
        /// so disposing it in Dispose also releases them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private FilterControl filterControl;
        private System.Windows.Forms.ContextMenuStrip contextMenuBearbeiten;
        private System.Windows.Forms.ToolStripMenuItem menuItemDuplizieren;
        private System.Windows.Forms.ToolStripMenuItem menuItemDuplizierenAlsAngebot;
        private System.Windows.Forms.ToolStripMenuItem menuItemDuplizierenAlsAuftrag;
        private System.Windows.Forms.ToolStripMenuItem menuItemBearbeiterWechseln;
        private System.Windows.Forms.ContextMenuStrip contextMenuKunde;
        private System.Windows.Forms.ToolStripMenuItem menuItemKundeOeffnen;
        private System.Windows.Forms.ToolStripMenuItem menuItemLieferadresseKopieren;
        private System.Windows.Forms.ToolStripMenuItem menuItemRechnungsadresseKopieren;
        private System.Windows.Forms.ToolStripMenuItem menuItemAlleNachrichten;
        private System.Windows.Forms.ToolStripMenuItem menuItemKundenstatistik;
        private System.Windows.Forms.ToolStripMenuItem menuItemLoeschen;
        private System.Windows.Forms.ContextMenuStrip contextMenuPositionen;
        private System.Windows.Forms.ToolStripMenuItem menuItemArtikelOeffnen;
        private System.Windows.Forms.ToolStripMenuItem menuItemPositionSonstiges;
        private System.Windows.Forms.ContextMenuStrip contextMenuListe;
        private System.Windows.Forms.ToolStripMenuItem menuItemListeBearbeiten;
        private System.Windows.Forms.ToolStripMenuItem menuItemListeKunde;
        private System.Windows.Forms.ToolStripMenuItem menuItemZusammenfassen;
        private System.Windows.Forms.ContextMenuStrip contextMenuWorkflows;
        private System.Windows.Forms.ToolStripMenuItem menuItemNachrichtSenden;
        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelListe;
        private DataListView listViewAbonnements;
        private DataTreeView treeViewPositionen;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelAktionen;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelAktionen;
        private privaNix.SplitButton buttonBearbeiten;
        private privaNix.SplitButton buttonKunde;
        private System.Windows.Forms.Button buttonNachrichtSenden;
        private talteNor.WorkflowSplitButtonAuftrag buttonWorkflows;
        private AbonnementHinweiseControl hinweiseControl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelInfo;
        private System.Windows.Forms.Label labelAnzahl;
        private System.Windows.Forms.Label labelSumme;
        private System.Windows.Forms.Button buttonZusammenfassen;
        private System.Windows.Forms.SplitContainer splitContainerListe;
        private System.Windows.Forms.Button buttonSofortabonnementAnlegen;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelHinweise;
        private System.Windows.Forms.ToolStripMenuItem menuItemDuplizierenAlsAbonnement;
        private privaNix.SplitButton buttonAuftragErstellen;
        private System.Windows.Forms.ContextMenuStrip contextMenuAuftragErstellen;
        private System.Windows.Forms.ToolStripMenuItem menuItemAuftragErstellenVorschau;
        private System.Windows.Forms.ToolStripMenuItem menuItemAuftragErstellen;
        private System.Windows.Forms.ToolStripMenuItem menuItemAuftragErstellenDrucken;
        private System.Windows.Forms.ToolStripMenuItem menuItemAuftragErstellenMailen;
        private System.Windows.Forms.ToolStripMenuItem menuItemAuftragErstellenDruckenMailen;
        private System.Windows.Forms.ToolStripMenuItem menuItemListeAuftragErstellen;
        private System.Windows.Forms.Button buttonEinkaufsliste;
        private System.Windows.Forms.ToolStripMenuItem menuItemEinkaufsliste;
        private System.Windows.Forms.ToolStripMenuItem menuItemAbonnementBearbeiten;
        private System.Windows.Forms.TabControl tabControlDetails;
        private System.Windows.Forms.TabPage tabPagePositionen;
        private System.Windows.Forms.TabPage tabPageCustomerSql;
        private System.Windows.Forms.Integration.ElementHost elementHostCustomerSql;
        private System.Windows.Forms.ToolStripMenuItem menuItemSteuerschluesselAktualisieren;

        /// <summary>
        /// Setting a source rebuilds the whole list pipeline: filter binding, async data manager
        /// and total calculation. Setting null leaves the list empty and unfiltered.
        /// </summary>
        internal AbonnementlisteDataSource Abonnemente
        {
            get
            {
                return this.abonnemente;
            }

            set
            {
                // The field is stored before the old manager is torn down, so the getter returns
                // the new source as soon as the setter starts.
                this.abonnemente = value;

                // The old data manager is unsubscribed before it is disposed, so a late completion
                // from the previous source cannot update the total for the new one.
                if (this.listViewDataManager != null)
                {
                    this.listViewDataManager.ActionDataCompleted.Run -= this.OnDataCompleted;
                    this.listViewDataManager.Dispose();
                }

                // The filter is cleared before a new source is attached, so the filter control is
                // never left bound to a source that has been replaced.
                this.filterControl.DataSource = null;

                if (value != null)
                {
                    // The filter control works on the new source's own Filter, so filter edits
                    // affect only this source.
                    this.filterControl.DataSource = value.Filter;

                    this.listViewDataManager = new ListViewAsyncDataManager<AbonnementViewModel>(this.listViewAbonnements, value, this.labelAnzahl);
                    // The new manager's completion event drives OnDataCompleted. This is the only
                    // place the gross total is recalculated.
                    this.listViewDataManager.ActionDataCompleted.Run += this.OnDataCompleted;
                }
                else
                {
                    // With no new manager to clear the list, the list view's source is reset
                    // directly so rows from the old source disappear.
                    this.listViewAbonnements.DataSource = null;
                }
            }
        }

        /// <summary>
        /// One flag switches on both remarks editing and miscellaneous editing in the notes
        /// control.
        /// </summary>
        internal bool DarfHinweiseBearbeiten
        {
            // Write-only: the flag is pushed straight into the notes control and not kept here.
            set
            {
                this.hinweiseControl.AnmerkungenBearbeitenEnabled = value;
                this.hinweiseControl.SonstigesBearbeitenEnabled = value;
            }
        }

        /// <summary>
        /// Reads and writes the miscellaneous text shown in the notes control, which holds the
        /// value.
        /// </summary>
        internal string Sonstiges
        {
            get
            {
                return this.hinweiseControl.Sonstiges;
            }

            set
            {
                this.hinweiseControl.Sonstiges = value;
            }
        }

        /// <summary>
        /// Reads and writes the remarks text held by the notes control.
        /// </summary>
        internal string Anmerkungen
        {
            get
            {
                return this.hinweiseControl.Anmerkungen;
            }

            set
            {
                this.hinweiseControl.Anmerkungen = value;
            }
        }

        /// <summary>
        /// Assigning the positions source rebinds the tree; assigning null empties it.
        /// </summary>
        internal AbonnementpositionenlisteDataSource Positionen
        {
            get
            {
                return this.positionenDataSource;
            }

            set
            {
                this.positionenDataSource = value;
                // The using block with an empty body disposes the previous tree view manager when
                // there is one. On the first assignment the field is null, and using skips the
                // Dispose call on null.
                using (this.positionenListView) { }

                if (value != null)
                {
                    // The manager ties the tree view, a new empty binding collection and the new
                    // source together.
                    this.positionenListView = new TreeViewAsyncDataManager<AbonnementpositionViewModel>(this.treeViewPositionen, new BindingCollection<AbonnementpositionViewModel>(), value, null);
                }
                else
                {
                    // Without a manager the tree's source is cleared directly, so positions of the
                    // previous source are not left on screen.
                    this.treeViewPositionen.DataSource = null;
                }
            }
        }

        /// <summary>
        /// The order of steps matters. Actions are created first, the designer then builds the
        /// controls, and only then can InitializeEventHandlers attach each action to its controls
        /// and to the list selection.
        /// </summary>
        public AbonnementlisteControl()
        {
            // Actions made with ForSingleArgument are used for single-subscription commands such
            // as messages, duplication and address copies.
            this.actionAbonnementAlleNachrichten = ActionFactory.ForSingleArgument<AbonnementViewModel>();

            this.actionAbonnementBearbeiten = ActionFactory.ForSingleArgument<AbonnementViewModel>();

            // Changing the editor works on one or more selected subscriptions, so the action
            // accepts a multi-selection.
            this.actionAbonnementBearbeiterWechseln = ActionFactory.ForAtLeastOneArgument<AbonnementViewModel>();

            // Updating tax keys also accepts one or more subscriptions at once.
            this.actionAbonnementSteuerschluesselAktualisieren = ActionFactory.ForAtLeastOneArgument<AbonnementViewModel>();

            this.actionAbonnementDuplizierenAlsAngebot = ActionFactory.ForSingleArgument<AbonnementViewModel>();

            this.actionAbonnementDuplizierenAlsAuftrag = ActionFactory.ForSingleArgument<AbonnementViewModel>();

            this.actionAbonnementDuplizierenAlsAbonnement = ActionFactory.ForSingleArgument<AbonnementViewModel>();

            this.actionAbonnementKundenstatistik = ActionFactory.ForSingleArgument<AbonnementViewModel>();

            // Opening the customer needs exactly one selected subscription with a positive
            // customer key. Any other selection maps to -1, which the second predicate rejects, so
            // the action stays disabled.
            this.actionAbonnementKundeOeffnen = ActionFactory.Create<IList<AbonnementViewModel>, int>(orders => orders != null && orders.Count == 1 ? orders.First().kKunde : -1, customerId => customerId > 0);

            this.actionAbonnementLieferadresseKopieren = ActionFactory.ForSingleArgument<AbonnementViewModel>();

            // Deletion accepts several subscriptions. The list's remove command goes through this
            // action too, so deleting from the list follows the same rule.
            this.actionAbonnementLoeschen = ActionFactory.ForAtLeastOneArgument<AbonnementViewModel>();

            this.actionAbonnementNachrichtSenden = ActionFactory.ForSingleArgument<AbonnementViewModel>();

            this.actionAbonnementRechnungsadresseKopieren = ActionFactory.ForSingleArgument<AbonnementViewModel>();

            // Merging needs at least two selected subscriptions, because a single one has nothing
            // to merge with.
            this.actionAbonnementZusammenfassen = ActionFactory.ForAtLeastTwoArguments<AbonnementViewModel>();

            // ForAnyArguments keeps this action usable with an empty selection, so it can be fired
            // when the selection is cleared.
            this.actionAbonnementSelectionChanged = ActionFactory.ForAnyArguments<AbonnementViewModel>();

            // Opening the article needs exactly one position that refers to a real article.
            // Positions with a key of zero or below, which have no article, keep the action
            // disabled.
            this.actionPositionArtikelOeffnen = ActionFactory.ForSingleArgument<AbonnementpositionViewModel>(items => items.All(artikel => artikel.kArtikel > 0));

            // Created without a predicate, because this action is fired explicitly rather than
            // enabled by the selection.
            this.actionAbonnementWorkflowAusfuehren = ActionFactory.Create<WorkflowItems>();

            // Order creation and all its variants are offered only when every selected
            // subscription is due. One selected subscription that is not due disables the whole
            // group, and Vorschau additionally needs exactly one selection.
            this.actionAbonnementAuftragErstellen = ActionFactory.ForAtLeastOneArgument<AbonnementViewModel>(items => items.All(item => item.IsFaellig));

            this.actionAbonnementAuftragErstellenVorschau = ActionFactory.ForSingleArgument<AbonnementViewModel>(items => items.All(item => item.IsFaellig));

            this.actionAbonnementAuftragErstellenDrucken = ActionFactory.ForAtLeastOneArgument<AbonnementViewModel>(items => items.All(item => item.IsFaellig));

            this.actionAbonnementAuftragErstellenMailen = ActionFactory.ForAtLeastOneArgument<AbonnementViewModel>(items => items.All(item => item.IsFaellig));

            this.actionAbonnementAuftragErstellenDruckenMailen = ActionFactory.ForAtLeastOneArgument<AbonnementViewModel>(items => items.All(item => item.IsFaellig));

            // Unlike the order creation group, the purchase list has no due check: any non-empty
            // selection enables it.
            this.actionAbonnementEinkaufsliste = ActionFactory.ForAtLeastOneArgument<AbonnementViewModel>();

            this.actionSofortabonnementAnlegen = new SimpleAction();

            // The standard currency's code is read once, when the control is built, and is used
            // later to label the gross total. FirstOrEmpty covers the case where no currency is
            // marked as standard.
            this.waehrung = solsaTec.cylatroWaehrungList.FindByStandard(true).FirstOrEmpty().cEAMapping;
            // Creates all designer controls. InitializeEventHandlers below binds to these
            // controls, so it must run after this call.
            this.InitializeComponent();
            this.InitializeEventHandlers();
            // Runs after the designer, which set the tab captions to the control names. Without
            // this call those names would stay visible.
            this.InitTranslations();

            // The customer query tab is tied to the subscription context, and it is closed again
            // when the window handle is destroyed.
            queryTabContainerController = new InstanceResolver().GetInstance<IQueryTabContainerController>();
            // The context is set before Initialize is called on the controller.
            queryTabContainerController.SetKontext(CustomerQueryContext.Abonnement);
            queryTabContainerController.Initialize();
            // The query controller is closed when the handle is destroyed rather than in Dispose,
            // so the hosted WPF content is released together with the window.
            this.HandleDestroyed += this.OnHandleDestroyed;
            // The WPF content control carries the theme that the hosted query view is styled with.
            var queryContentControl = ContentControlFactory.CreateContentControlWithDevExpressTheme();
            // The same view model is used as Content and as DataContext, so bindings inside the
            // view resolve against it.
            queryContentControl.Content = queryTabContainerController.ContentViewModel;
            queryContentControl.DataContext = queryTabContainerController.ContentViewModel;
            // The element host was created with no child in InitializeComponent, and the query
            // view only appears once this assignment runs.
            this.elementHostCustomerSql.Child = queryContentControl;
        }

        /// <summary>
        /// Only the two tab captions are set from resources here.
        /// </summary>
        private void InitTranslations()
        {
            this.tabPagePositionen.Text = Resources.Verkaufsverwaltung_Uebersicht_Tab_Positionen;
            this.tabPageCustomerSql.Text = Resources.Verkaufsverwaltung_Uebersicht_Tab_CustomerSql;
        }

        /// <summary>
        /// The explicit disposal only runs when disposing is true and the designer container
        /// exists; base.Dispose runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The WPF element host is disposed explicitly before the designer components. This
            // releases the hosted WPF content that the components container does not own.
            if (disposing && this.components != null)
            {
                this.elementHostCustomerSql.DisposeElementHost();
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Only switches how columns are generated. Returning this lets a caller chain the call
        /// onto the constructor.
        /// </summary>
        public AbonnementlisteControl EnableCustomListView()
        {
            // Columns come from both sources that ListViewColumnGeneration.Custom names. The method
            // returns the control itself so that calls can be chained.
            this.listViewAbonnements.ColumnGeneration = ListViewColumnGeneration.Custom;
            return this;
        }

        /// <summary>
        /// Every action takes the live selection collection of the list, so its enabled state
        /// follows the selection. The Bind calls keep each button and its menu items enabled
        /// together.
        /// </summary>
        private void InitializeEventHandlers()
        {
            // The list's remove command and edit command go through the same actions as the menu
            // items, so the same selection rules apply to every way of triggering them.
            this.listViewAbonnements.RemoveCommand = this.actionAbonnementLoeschen;

            // The list's edit command uses the same single-selection rule as the edit button and
            // menu item.
            this.listViewAbonnements.EditCommand = this.actionAbonnementBearbeiten;

            // The tree's edit command opens an article only when the article check in the
            // constructor passes. A position without an article does nothing.
            this.treeViewPositionen.EditCommand = this.actionPositionArtikelOeffnen;

            // Both typed wrappers are created before any Element is assigned, because every
            // following Element reads their SelectedItems.
            this.typedDataListView = new TypedDataListView<AbonnementViewModel>(this.listViewAbonnements);

            this.treeViewItemCollection = new TypedDataTreeView<AbonnementpositionViewModel>(this.treeViewPositionen);

            this.actionAbonnementSelectionChanged.Element = this.typedDataListView.SelectedItems;

            // bearbeiten
            this.actionAbonnementBearbeiten.Element = this.typedDataListView.SelectedItems;
            // A single Bind call ties the split button and the menu item to one enabled state. The
            // menu item also appears in the list's context menu, because the list menu reuses this
            // same strip as a dropdown.
            this.actionAbonnementBearbeiten.Bind(this.buttonBearbeiten, this.menuItemAbonnementBearbeiten);

            // kunde öffnen
            this.actionAbonnementKundeOeffnen.Element = this.typedDataListView.SelectedItems;
            // The customer split button and its first menu item share the customer key check: both
            // are enabled only for one selected subscription with a positive key.
            this.actionAbonnementKundeOeffnen.Bind(this.buttonKunde, this.menuItemKundeOeffnen);

            // Abonnement als Angebot duplizieren
            this.actionAbonnementDuplizierenAlsAngebot.Element = this.typedDataListView.SelectedItems;
            this.actionAbonnementDuplizierenAlsAngebot.Bind(this.menuItemDuplizierenAlsAngebot);

            // Abonnement als Auftrag duplizieren
            this.actionAbonnementDuplizierenAlsAuftrag.Element = this.typedDataListView.SelectedItems;
            this.actionAbonnementDuplizierenAlsAuftrag.Bind(this.menuItemDuplizierenAlsAuftrag);

            // Abonnement als Abonnement duplizieren
            this.actionAbonnementDuplizierenAlsAbonnement.Element = this.typedDataListView.SelectedItems;
            this.actionAbonnementDuplizierenAlsAbonnement.Bind(this.menuItemDuplizierenAlsAbonnement);

            // Löschen
            this.actionAbonnementLoeschen.Element = this.typedDataListView.SelectedItems;
            // Deletion has no button of its own; it is reached through the edit menu and the
            // list's remove command.
            this.actionAbonnementLoeschen.Bind(this.menuItemLoeschen);

            // Bearbeiter wechseln
            this.actionAbonnementBearbeiterWechseln.Element = this.typedDataListView.SelectedItems;
            this.actionAbonnementBearbeiterWechseln.Bind(this.menuItemBearbeiterWechseln);

            // Steuerschlüssel aktualisieren
            this.actionAbonnementSteuerschluesselAktualisieren.Element = this.typedDataListView.SelectedItems;
            // This menu item was added last to the edit menu in InitializeComponent, so it shows
            // at the bottom of that menu.
            this.actionAbonnementSteuerschluesselAktualisieren.Bind(this.menuItemSteuerschluesselAktualisieren);

            // Lieferadresse kopieren
            this.actionAbonnementLieferadresseKopieren.Element = this.typedDataListView.SelectedItems;
            this.actionAbonnementLieferadresseKopieren.Bind(this.menuItemLieferadresseKopieren);

            // Rechnungsadresse kopieren
            this.actionAbonnementRechnungsadresseKopieren.Element = this.typedDataListView.SelectedItems;
            this.actionAbonnementRechnungsadresseKopieren.Bind(this.menuItemRechnungsadresseKopieren);

            // kunden nachrichten senden
            this.actionAbonnementNachrichtSenden.Element = this.typedDataListView.SelectedItems;
            // Sending a message is reachable both from the list's context menu and from a plain
            // button, and both follow the same single-selection rule.
            this.actionAbonnementNachrichtSenden.Bind(this.menuItemNachrichtSenden, this.buttonNachrichtSenden);

            // Alle Nachrichten
            this.actionAbonnementAlleNachrichten.Element = this.typedDataListView.SelectedItems;
            this.actionAbonnementAlleNachrichten.Bind(this.menuItemAlleNachrichten);

            // Kundenstatistik
            this.actionAbonnementKundenstatistik.Element = this.typedDataListView.SelectedItems;
            this.actionAbonnementKundenstatistik.Bind(this.menuItemKundenstatistik);

            // Zusammenfassen
            this.actionAbonnementZusammenfassen.Element = this.typedDataListView.SelectedItems;
            // The merge button and menu item stay disabled until at least two subscriptions are
            // selected.
            this.actionAbonnementZusammenfassen.Bind(this.buttonZusammenfassen, this.menuItemZusammenfassen);

            // Position anzeigen
            this.actionPositionArtikelOeffnen.Element = this.treeViewItemCollection.SelectedItems;
            // Enabled by the position tree's selection. The subscription list's selection has no
            // effect on this menu item.
            this.actionPositionArtikelOeffnen.Bind(this.menuItemArtikelOeffnen);

            // Sofortabonnement anlegen
            this.actionSofortabonnementAnlegen.Bind(this.buttonSofortabonnementAnlegen);

            // The handler reads typedDataListView, which was created above, so it can run safely
            // from the first selection event onward.
            this.listViewAbonnements.SelectionChanged += this.OnAbonnementSelectionChanged;

            // workflows ausführen
            this.buttonWorkflows.EventClicked += this.OnWorkflowClicked;

            // Aufträge erstellen
            this.actionAbonnementAuftragErstellen.Element = this.typedDataListView.SelectedItems;
            // Clicking the main part of the split button creates orders without preview, print or
            // mail. The variants sit in its dropdown.
            this.actionAbonnementAuftragErstellen.Bind(this.buttonAuftragErstellen, this.menuItemAuftragErstellen);

            // Aufträge erstellen -> Vorschau
            this.actionAbonnementAuftragErstellenVorschau.Element = this.typedDataListView.SelectedItems;
            // The preview variant is enabled for only one due subscription, even when several due
            // subscriptions are selected.
            this.actionAbonnementAuftragErstellenVorschau.Bind(this.menuItemAuftragErstellenVorschau);

            // Aufträge erstellen -> Drucken
            this.actionAbonnementAuftragErstellenDrucken.Element = this.typedDataListView.SelectedItems;
            this.actionAbonnementAuftragErstellenDrucken.Bind(this.menuItemAuftragErstellenDrucken);

            // Aufträge erstellen -> Mailen
            this.actionAbonnementAuftragErstellenMailen.Element = this.typedDataListView.SelectedItems;
            this.actionAbonnementAuftragErstellenMailen.Bind(this.menuItemAuftragErstellenMailen);

            // Aufträge erstellen -> Drucken und Mailen
            this.actionAbonnementAuftragErstellenDruckenMailen.Element = this.typedDataListView.SelectedItems;
            this.actionAbonnementAuftragErstellenDruckenMailen.Bind(this.menuItemAuftragErstellenDruckenMailen);

            // Einkaufsliste drucken
            this.actionAbonnementEinkaufsliste.Element = this.typedDataListView.SelectedItems;
            // The purchase list is reachable from the list's context menu and from its own button.
            this.actionAbonnementEinkaufsliste.Bind(this.menuItemEinkaufsliste, this.buttonEinkaufsliste);
        }

        /// <summary>
        /// Runs after each completed asynchronous load of the list. Because this handler is async
        /// void, an exception thrown after the await is raised on the UI thread and is not caught
        /// by the caller.
        /// </summary>
        private async void OnDataCompleted(object sender, EventArgs e)
        {
            // label für summe
            if (!(this.labelSumme.Visible = Rechteverwaltung.Rechte.Instance.CheckRecht(BenutzerRecht.AuftragKundensummeAnzeigen)))
            {
                // Reached when the user lacks the right. The assignment inside the condition has
                // already hidden the label, so the total is neither computed nor shown.
                return;
            }

            // With no data bound there is nothing to sum, and the label keeps whatever text it
            // showed before.
            if (this.typedDataListView.DataSource == null)
            {
                return;
            }

            var items = this.typedDataListView.DataSource.ToList();

            // Dividing by Waehrungsfaktor brings each gross value back to the standard currency
            // before the values are summed, so the total can be shown with the single currency
            // code in waehrung. For example, 119 at a factor of 1.19 counts as 100. The ToList
            // copy taken before this line lets the background task sum a fixed snapshot instead of
            // the live data source.
            var total = await Task.Run(() => items.Sum(item => item.AuftragswertBrutto / item.Waehrungsfaktor));

            // This runs after the await without ConfigureAwait(false), so in WinForms it continues
            // on the UI thread and may set the label's text.
            this.labelSumme.Text = string.Format(Resources.Label_Summe_Sum, total, this.waehrung);
        }

        /// <summary>
        /// Closes the query controller that the constructor resolved and initialized.
        /// </summary>
        private void OnHandleDestroyed(object sender, EventArgs e)
        {
            queryTabContainerController.Close();
        }

        /// <summary>
        /// For example, clicking a workflow entry with ID 3 while subscriptions with order keys 5,
        /// 8 and 12 are selected fires WorkflowItems(3, [5, 8, 12]).
        /// </summary>
        private void OnWorkflowClicked(DispatcherEventInfo info)
        {
            // A workflow runs on the order keys of all selected subscriptions, together with the
            // ID of the workflow item that was clicked.
            this.actionAbonnementWorkflowAusfuehren.Fire(new WorkflowItems(info.ID, this.typedDataListView.SelectedItems.Select(x => x.kAuftrag).ToList()));
        }

        /// <summary>
        /// The steps run in a fixed order: workflow button, notes binding, the selection action and
        /// then the query grid. Handlers of the selection action therefore see the notes control
        /// already updated.
        /// </summary>
        private void OnAbonnementSelectionChanged(object sender, EventArgs e)
        {
            // The workflow button is enabled only when its own CanExecute allows it and at least
            // one subscription is selected.
            this.buttonWorkflows.Enabled = this.buttonWorkflows.CanExecute
                && this.typedDataListView.SelectedItems.Any();

            // The notes control shows a subscription only when exactly one is selected. With none
            // or several selected it is unbound, so notes are never edited for an unclear target.
            this.hinweiseControl.DataSource = this.typedDataListView.SelectedItems.Count == 1 ? this.typedDataListView.SelectedItem : null;

            // Fired without an argument; listeners get the action's Element, which is the live
            // selection.
            this.actionAbonnementSelectionChanged.Fire();

            // The query tab is refreshed for every selected order key, or cleared when nothing is
            // selected. ConfigureAwait only configures the returned task and does not wait for it,
            // so the refresh runs without waiting while selection handling goes on.
            if (typedDataListView?.SelectedItems.Count > 0)
            {
                // The order keys are copied into a read-only collection, so later selection
                // changes do not alter the keys passed to the refresh. The early return keeps
                // ClearGrid from running right after a refresh.
                queryTabContainerController.RefreshGridAsync(typedDataListView.SelectedItems.Select(x => x.kAuftrag).ToReadOnly()).ConfigureAwait(false);
                return;
            }

            // Reached when nothing is selected. The null-conditional check above also leads here
            // if typedDataListView has not been created, because the comparison of a null count is
            // false.
            queryTabContainerController.ClearGrid();
        }

        /// <summary>
        /// Builds the layout: the filter sits on top, and below it a horizontal split separates the
        /// list and notes from the detail tabs. Buttons, labels and menu items get empty texts
        /// here. contextMenuBearbeiten, contextMenuKunde and contextMenuAuftragErstellen serve both
        /// as split button menus and as dropdowns inside the list's context menu, so each menu item
        /// exists once and is reached from two places. The workflow button is created hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.filterControl = new FilterControl();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanelListe = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelAktionen = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanelAktionen = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonBearbeiten = new privaNix.SplitButton(this.components);
            this.contextMenuBearbeiten = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemAbonnementBearbeiten = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDuplizieren = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDuplizierenAlsAngebot = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDuplizierenAlsAuftrag = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDuplizierenAlsAbonnement = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemBearbeiterWechseln = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemListeBearbeiten = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonKunde = new privaNix.SplitButton(this.components);
            this.contextMenuKunde = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemKundeOeffnen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemLieferadresseKopieren = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemRechnungsadresseKopieren = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemAlleNachrichten = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemKundenstatistik = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemListeKunde = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonAuftragErstellen = new privaNix.SplitButton(this.components);
            this.contextMenuAuftragErstellen = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemAuftragErstellenVorschau = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemAuftragErstellen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemAuftragErstellenDrucken = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemAuftragErstellenMailen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemAuftragErstellenDruckenMailen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemListeAuftragErstellen = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonSofortabonnementAnlegen = new System.Windows.Forms.Button();
            this.buttonZusammenfassen = new System.Windows.Forms.Button();
            this.buttonNachrichtSenden = new System.Windows.Forms.Button();
            this.buttonEinkaufsliste = new System.Windows.Forms.Button();
            this.buttonWorkflows = new talteNor.WorkflowSplitButtonAuftrag(this.components);
            this.contextMenuWorkflows = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tableLayoutPanelInfo = new System.Windows.Forms.TableLayoutPanel();
            this.labelAnzahl = new System.Windows.Forms.Label();
            this.labelSumme = new System.Windows.Forms.Label();
            this.splitContainerListe = new System.Windows.Forms.SplitContainer();
            this.listViewAbonnements = new DataListView();
            this.contextMenuListe = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemZusammenfassen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemNachrichtSenden = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemEinkaufsliste = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanelHinweise = new System.Windows.Forms.TableLayoutPanel();
            this.hinweiseControl = new AbonnementHinweiseControl();
            this.tabControlDetails = new System.Windows.Forms.TabControl();
            this.tabPagePositionen = new System.Windows.Forms.TabPage();
            this.treeViewPositionen = new DataTreeView();
            this.contextMenuPositionen = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemArtikelOeffnen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemPositionSonstiges = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPageCustomerSql = new System.Windows.Forms.TabPage();
            this.elementHostCustomerSql = new System.Windows.Forms.Integration.ElementHost();
            this.menuItemSteuerschluesselAktualisieren = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.splitContainerMain).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.tableLayoutPanelListe.SuspendLayout();
            this.tableLayoutPanelAktionen.SuspendLayout();
            this.flowLayoutPanelAktionen.SuspendLayout();
            this.contextMenuBearbeiten.SuspendLayout();
            this.contextMenuKunde.SuspendLayout();
            this.contextMenuAuftragErstellen.SuspendLayout();
            this.tableLayoutPanelInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.splitContainerListe).BeginInit();
            this.splitContainerListe.Panel1.SuspendLayout();
            this.splitContainerListe.Panel2.SuspendLayout();
            this.splitContainerListe.SuspendLayout();
            this.contextMenuListe.SuspendLayout();
            this.tableLayoutPanelHinweise.SuspendLayout();
            this.tabControlDetails.SuspendLayout();
            this.tabPagePositionen.SuspendLayout();
            this.contextMenuPositionen.SuspendLayout();
            this.tabPageCustomerSql.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.filterControl, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.splitContainerMain, 0, 1);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 3;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(1063, 664);
            this.tableLayoutPanelMain.TabIndex = 0;
            // 
            // filterControl
            // 
            this.filterControl.AutoSize = true;
            this.filterControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filterControl.Location = new System.Drawing.Point(4, 4);
            this.filterControl.Margin = new System.Windows.Forms.Padding(4);
            this.filterControl.Name = "filterControl";
            this.filterControl.Size = new System.Drawing.Size(1055, 56);
            this.filterControl.TabIndex = 1;
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.Location = new System.Drawing.Point(3, 67);
            this.splitContainerMain.Name = "splitContainerMain";
            this.splitContainerMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainerMain.Panel1.Controls.Add(this.tableLayoutPanelListe);
            this.splitContainerMain.Panel2.Controls.Add(this.tabControlDetails);
            this.splitContainerMain.Size = new System.Drawing.Size(1057, 594);
            this.splitContainerMain.SplitterDistance = 494;
            this.splitContainerMain.TabIndex = 16;
            // 
            // tableLayoutPanelListe
            // 
            this.tableLayoutPanelListe.AutoSize = true;
            this.tableLayoutPanelListe.ColumnCount = 1;
            this.tableLayoutPanelListe.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelListe.Controls.Add(this.tableLayoutPanelAktionen, 0, 1);
            this.tableLayoutPanelListe.Controls.Add(this.splitContainerListe, 0, 0);
            this.tableLayoutPanelListe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelListe.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelListe.Name = "tableLayoutPanelListe";
            this.tableLayoutPanelListe.RowCount = 2;
            this.tableLayoutPanelListe.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelListe.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelListe.Size = new System.Drawing.Size(1057, 494);
            this.tableLayoutPanelListe.TabIndex = 0;
            // 
            // tableLayoutPanelAktionen
            // 
            this.tableLayoutPanelAktionen.AutoSize = true;
            this.tableLayoutPanelAktionen.ColumnCount = 2;
            this.tableLayoutPanelAktionen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelAktionen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelAktionen.Controls.Add(this.flowLayoutPanelAktionen, 0, 0);
            this.tableLayoutPanelAktionen.Controls.Add(this.tableLayoutPanelInfo, 1, 0);
            this.tableLayoutPanelAktionen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelAktionen.Location = new System.Drawing.Point(3, 419);
            this.tableLayoutPanelAktionen.Name = "tableLayoutPanelAktionen";
            this.tableLayoutPanelAktionen.RowCount = 1;
            this.tableLayoutPanelAktionen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelAktionen.Size = new System.Drawing.Size(1051, 72);
            this.tableLayoutPanelAktionen.TabIndex = 4;
            // 
            // flowLayoutPanelAktionen
            // 
            this.flowLayoutPanelAktionen.AutoSize = true;
            this.flowLayoutPanelAktionen.Controls.Add(this.buttonBearbeiten);
            this.flowLayoutPanelAktionen.Controls.Add(this.buttonKunde);
            this.flowLayoutPanelAktionen.Controls.Add(this.buttonAuftragErstellen);
            this.flowLayoutPanelAktionen.Controls.Add(this.buttonSofortabonnementAnlegen);
            this.flowLayoutPanelAktionen.Controls.Add(this.buttonZusammenfassen);
            this.flowLayoutPanelAktionen.Controls.Add(this.buttonNachrichtSenden);
            this.flowLayoutPanelAktionen.Controls.Add(this.buttonEinkaufsliste);
            this.flowLayoutPanelAktionen.Controls.Add(this.buttonWorkflows);
            this.flowLayoutPanelAktionen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelAktionen.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanelAktionen.Name = "flowLayoutPanelAktionen";
            this.flowLayoutPanelAktionen.Size = new System.Drawing.Size(991, 66);
            this.flowLayoutPanelAktionen.TabIndex = 3;
            // 
            // buttonBearbeiten
            // 
            this.buttonBearbeiten.AutoSize = true;
            this.buttonBearbeiten.ContextMenuStrip = this.contextMenuBearbeiten;
            this.buttonBearbeiten.Location = new System.Drawing.Point(3, 3);
            this.buttonBearbeiten.Name = "buttonBearbeiten";
            this.buttonBearbeiten.Size = new System.Drawing.Size(95, 27);
            this.buttonBearbeiten.SplitMenuStrip = this.contextMenuBearbeiten;
            this.buttonBearbeiten.TabIndex = 4;
            this.buttonBearbeiten.Text = "";
            this.buttonBearbeiten.UseVisualStyleBackColor = true;
            // 
            // contextMenuBearbeiten
            // 
            this.contextMenuBearbeiten.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuBearbeiten.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.menuItemAbonnementBearbeiten,
                this.menuItemDuplizieren,
                this.menuItemBearbeiterWechseln,
                this.menuItemLoeschen,
                this.menuItemSteuerschluesselAktualisieren});
            this.contextMenuBearbeiten.Name = "contextMenuBearbeiten";
            this.contextMenuBearbeiten.Size = new System.Drawing.Size(224, 136);
            // 
            // menuItemAbonnementBearbeiten
            // 
            this.menuItemAbonnementBearbeiten.Name = "menuItemAbonnementBearbeiten";
            this.menuItemAbonnementBearbeiten.Size = new System.Drawing.Size(223, 22);
            this.menuItemAbonnementBearbeiten.Text = "";
            // 
            // menuItemDuplizieren
            // 
            this.menuItemDuplizieren.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.menuItemDuplizierenAlsAngebot,
                this.menuItemDuplizierenAlsAuftrag,
                this.menuItemDuplizierenAlsAbonnement});
            this.menuItemDuplizieren.Name = "menuItemDuplizieren";
            this.menuItemDuplizieren.Size = new System.Drawing.Size(223, 22);
            this.menuItemDuplizieren.Text = "";
            // 
            // menuItemDuplizierenAlsAngebot
            // 
            this.menuItemDuplizierenAlsAngebot.Name = "menuItemDuplizierenAlsAngebot";
            this.menuItemDuplizierenAlsAngebot.Size = new System.Drawing.Size(161, 22);
            this.menuItemDuplizierenAlsAngebot.Text = "";
            // 
            // menuItemDuplizierenAlsAuftrag
            // 
            this.menuItemDuplizierenAlsAuftrag.Name = "menuItemDuplizierenAlsAuftrag";
            this.menuItemDuplizierenAlsAuftrag.Size = new System.Drawing.Size(161, 22);
            this.menuItemDuplizierenAlsAuftrag.Text = "";
            // 
            // menuItemDuplizierenAlsAbonnement
            // 
            this.menuItemDuplizierenAlsAbonnement.Name = "menuItemDuplizierenAlsAbonnement";
            this.menuItemDuplizierenAlsAbonnement.Size = new System.Drawing.Size(161, 22);
            this.menuItemDuplizierenAlsAbonnement.Text = "";
            // 
            // menuItemBearbeiterWechseln
            // 
            this.menuItemBearbeiterWechseln.Name = "menuItemBearbeiterWechseln";
            this.menuItemBearbeiterWechseln.Size = new System.Drawing.Size(223, 22);
            this.menuItemBearbeiterWechseln.Text = "";
            // 
            // menuItemLoeschen
            // 
            this.menuItemLoeschen.Name = "menuItemLoeschen";
            this.menuItemLoeschen.Size = new System.Drawing.Size(223, 22);
            this.menuItemLoeschen.Text = "";
            // 
            // menuItemListeBearbeiten
            // 
            this.menuItemListeBearbeiten.DropDown = this.contextMenuBearbeiten;
            this.menuItemListeBearbeiten.Name = "menuItemListeBearbeiten";
            this.menuItemListeBearbeiten.Size = new System.Drawing.Size(262, 22);
            this.menuItemListeBearbeiten.Text = "";
            // 
            // buttonKunde
            // 
            this.buttonKunde.AutoSize = true;
            this.buttonKunde.ContextMenuStrip = this.contextMenuKunde;
            this.buttonKunde.Location = new System.Drawing.Point(104, 3);
            this.buttonKunde.Name = "buttonKunde";
            this.buttonKunde.Size = new System.Drawing.Size(92, 27);
            this.buttonKunde.SplitMenuStrip = this.contextMenuKunde;
            this.buttonKunde.TabIndex = 6;
            this.buttonKunde.Text = "";
            this.buttonKunde.UseVisualStyleBackColor = true;
            // 
            // contextMenuKunde
            // 
            this.contextMenuKunde.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuKunde.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.menuItemKundeOeffnen,
                this.menuItemLieferadresseKopieren,
                this.menuItemRechnungsadresseKopieren,
                this.menuItemAlleNachrichten,
                this.menuItemKundenstatistik});
            this.contextMenuKunde.Name = "contextMenuKunde";
            this.contextMenuKunde.OwnerItem = this.menuItemListeKunde;
            this.contextMenuKunde.Size = new System.Drawing.Size(323, 114);
            // 
            // menuItemKundeOeffnen
            // 
            this.menuItemKundeOeffnen.Name = "menuItemKundeOeffnen";
            this.menuItemKundeOeffnen.Size = new System.Drawing.Size(322, 22);
            this.menuItemKundeOeffnen.Text = "";
            // 
            // menuItemLieferadresseKopieren
            // 
            this.menuItemLieferadresseKopieren.Name = "menuItemLieferadresseKopieren";
            this.menuItemLieferadresseKopieren.Size = new System.Drawing.Size(322, 22);
            this.menuItemLieferadresseKopieren.Text = "";
            // 
            // menuItemRechnungsadresseKopieren
            // 
            this.menuItemRechnungsadresseKopieren.Name = "menuItemRechnungsadresseKopieren";
            this.menuItemRechnungsadresseKopieren.Size = new System.Drawing.Size(322, 22);
            this.menuItemRechnungsadresseKopieren.Text = "";
            // 
            // menuItemAlleNachrichten
            // 
            this.menuItemAlleNachrichten.Name = "menuItemAlleNachrichten";
            this.menuItemAlleNachrichten.Size = new System.Drawing.Size(322, 22);
            this.menuItemAlleNachrichten.Text = "";
            // 
            // menuItemKundenstatistik
            // 
            this.menuItemKundenstatistik.Name = "menuItemKundenstatistik";
            this.menuItemKundenstatistik.Size = new System.Drawing.Size(322, 22);
            this.menuItemKundenstatistik.Text = "";
            // 
            // menuItemListeKunde
            // 
            this.menuItemListeKunde.DropDown = this.contextMenuKunde;
            this.menuItemListeKunde.Name = "menuItemListeKunde";
            this.menuItemListeKunde.Size = new System.Drawing.Size(262, 22);
            this.menuItemListeKunde.Text = "";
            // 
            // buttonAuftragErstellen
            // 
            this.buttonAuftragErstellen.AutoSize = true;
            this.buttonAuftragErstellen.ContextMenuStrip = this.contextMenuAuftragErstellen;
            this.buttonAuftragErstellen.Location = new System.Drawing.Point(202, 3);
            this.buttonAuftragErstellen.Name = "buttonAuftragErstellen";
            this.buttonAuftragErstellen.Size = new System.Drawing.Size(119, 27);
            this.buttonAuftragErstellen.SplitMenuStrip = this.contextMenuAuftragErstellen;
            this.buttonAuftragErstellen.TabIndex = 19;
            this.buttonAuftragErstellen.Text = "";
            this.buttonAuftragErstellen.UseVisualStyleBackColor = true;
            // 
            // contextMenuAuftragErstellen
            // 
            this.contextMenuAuftragErstellen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.menuItemAuftragErstellenVorschau,
                this.menuItemAuftragErstellen,
                this.menuItemAuftragErstellenDrucken,
                this.menuItemAuftragErstellenMailen,
                this.menuItemAuftragErstellenDruckenMailen});
            this.contextMenuAuftragErstellen.Name = "contextMenuAuftragErstellen";
            this.contextMenuAuftragErstellen.OwnerItem = this.menuItemListeAuftragErstellen;
            this.contextMenuAuftragErstellen.Size = new System.Drawing.Size(274, 114);
            // 
            // menuItemAuftragErstellenVorschau
            // 
            this.menuItemAuftragErstellenVorschau.Name = "menuItemAuftragErstellenVorschau";
            this.menuItemAuftragErstellenVorschau.Size = new System.Drawing.Size(273, 22);
            this.menuItemAuftragErstellenVorschau.Text = "";
            // 
            // menuItemAuftragErstellen
            // 
            this.menuItemAuftragErstellen.Name = "menuItemAuftragErstellen";
            this.menuItemAuftragErstellen.Size = new System.Drawing.Size(273, 22);
            this.menuItemAuftragErstellen.Text = "";
            // 
            // menuItemAuftragErstellenDrucken
            // 
            this.menuItemAuftragErstellenDrucken.Name = "menuItemAuftragErstellenDrucken";
            this.menuItemAuftragErstellenDrucken.Size = new System.Drawing.Size(273, 22);
            this.menuItemAuftragErstellenDrucken.Text = "";
            // 
            // menuItemAuftragErstellenMailen
            // 
            this.menuItemAuftragErstellenMailen.Name = "menuItemAuftragErstellenMailen";
            this.menuItemAuftragErstellenMailen.Size = new System.Drawing.Size(273, 22);
            this.menuItemAuftragErstellenMailen.Text = "";
            // 
            // menuItemAuftragErstellenDruckenMailen
            // 
            this.menuItemAuftragErstellenDruckenMailen.Name = "menuItemAuftragErstellenDruckenMailen";
            this.menuItemAuftragErstellenDruckenMailen.Size = new System.Drawing.Size(273, 22);
            this.menuItemAuftragErstellenDruckenMailen.Text = "";
            // 
            // menuItemListeAuftragErstellen
            // 
            this.menuItemListeAuftragErstellen.DropDown = this.contextMenuAuftragErstellen;
            this.menuItemListeAuftragErstellen.Name = "menuItemListeAuftragErstellen";
            this.menuItemListeAuftragErstellen.Size = new System.Drawing.Size(262, 22);
            this.menuItemListeAuftragErstellen.Text = "";
            // 
            // buttonSofortabonnementAnlegen
            // 
            this.buttonSofortabonnementAnlegen.AutoSize = true;
            this.buttonSofortabonnementAnlegen.Location = new System.Drawing.Point(327, 3);
            this.buttonSofortabonnementAnlegen.Name = "buttonSofortabonnementAnlegen";
            this.buttonSofortabonnementAnlegen.Size = new System.Drawing.Size(114, 27);
            this.buttonSofortabonnementAnlegen.TabIndex = 18;
            this.buttonSofortabonnementAnlegen.Text = "";
            this.buttonSofortabonnementAnlegen.UseVisualStyleBackColor = true;
            // 
            // buttonZusammenfassen
            // 
            this.buttonZusammenfassen.AutoSize = true;
            this.buttonZusammenfassen.Location = new System.Drawing.Point(447, 3);
            this.buttonZusammenfassen.Name = "buttonZusammenfassen";
            this.buttonZusammenfassen.Size = new System.Drawing.Size(130, 27);
            this.buttonZusammenfassen.TabIndex = 17;
            this.buttonZusammenfassen.Text = "";
            this.buttonZusammenfassen.UseVisualStyleBackColor = true;
            // 
            // buttonNachrichtSenden
            // 
            this.buttonNachrichtSenden.AutoSize = true;
            this.buttonNachrichtSenden.Location = new System.Drawing.Point(583, 3);
            this.buttonNachrichtSenden.Name = "buttonNachrichtSenden";
            this.buttonNachrichtSenden.Size = new System.Drawing.Size(155, 27);
            this.buttonNachrichtSenden.TabIndex = 14;
            this.buttonNachrichtSenden.Text = "";
            this.buttonNachrichtSenden.UseVisualStyleBackColor = true;
            // 
            // buttonEinkaufsliste
            // 
            this.buttonEinkaufsliste.AutoSize = true;
            this.buttonEinkaufsliste.Location = new System.Drawing.Point(744, 3);
            this.buttonEinkaufsliste.Name = "buttonEinkaufsliste";
            this.buttonEinkaufsliste.Size = new System.Drawing.Size(164, 27);
            this.buttonEinkaufsliste.TabIndex = 15;
            this.buttonEinkaufsliste.Text = "";
            this.buttonEinkaufsliste.UseVisualStyleBackColor = true;
            // 
            // buttonWorkflows
            // 
            this.buttonWorkflows.AutoSize = true;
            this.buttonWorkflows.ContextMenuStrip = this.contextMenuWorkflows;
            this.buttonWorkflows.Location = new System.Drawing.Point(3, 36);
            this.buttonWorkflows.Name = "buttonWorkflows";
            this.buttonWorkflows.Size = new System.Drawing.Size(169, 27);
            this.buttonWorkflows.SplitMenuStrip = this.contextMenuWorkflows;
            this.buttonWorkflows.TabIndex = 16;
            this.buttonWorkflows.Text = "";
            this.buttonWorkflows.UseVisualStyleBackColor = true;
            this.buttonWorkflows.Visible = false;
            // 
            // contextMenuWorkflows
            // 
            this.contextMenuWorkflows.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuWorkflows.Name = "contextMenuWorkflows";
            this.contextMenuWorkflows.Size = new System.Drawing.Size(61, 4);
            // 
            // tableLayoutPanelInfo
            // 
            this.tableLayoutPanelInfo.AutoSize = true;
            this.tableLayoutPanelInfo.ColumnCount = 1;
            this.tableLayoutPanelInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelInfo.Controls.Add(this.labelAnzahl, 0, 0);
            this.tableLayoutPanelInfo.Controls.Add(this.labelSumme, 0, 1);
            this.tableLayoutPanelInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelInfo.Location = new System.Drawing.Point(1000, 3);
            this.tableLayoutPanelInfo.Name = "tableLayoutPanelInfo";
            this.tableLayoutPanelInfo.RowCount = 3;
            this.tableLayoutPanelInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelInfo.Size = new System.Drawing.Size(48, 66);
            this.tableLayoutPanelInfo.TabIndex = 6;
            // 
            // labelAnzahl
            // 
            this.labelAnzahl.AutoSize = true;
            this.labelAnzahl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelAnzahl.Location = new System.Drawing.Point(3, 0);
            this.labelAnzahl.Name = "labelAnzahl";
            this.labelAnzahl.Size = new System.Drawing.Size(42, 13);
            this.labelAnzahl.TabIndex = 0;
            this.labelAnzahl.Text = "";
            this.labelAnzahl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelSumme
            // 
            this.labelSumme.AutoSize = true;
            this.labelSumme.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSumme.Location = new System.Drawing.Point(3, 16);
            this.labelSumme.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.labelSumme.Name = "labelSumme";
            this.labelSumme.Size = new System.Drawing.Size(42, 13);
            this.labelSumme.TabIndex = 1;
            this.labelSumme.Text = "";
            this.labelSumme.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // splitContainerListe
            // 
            this.splitContainerListe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerListe.Location = new System.Drawing.Point(3, 3);
            this.splitContainerListe.Name = "splitContainerListe";
            this.splitContainerListe.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainerListe.Panel1.Controls.Add(this.listViewAbonnements);
            this.splitContainerListe.Panel2.Controls.Add(this.tableLayoutPanelHinweise);
            this.splitContainerListe.Size = new System.Drawing.Size(1051, 410);
            this.splitContainerListe.SplitterDistance = 231;
            this.splitContainerListe.TabIndex = 5;
            // 
            // listViewAbonnements
            // 
            this.listViewAbonnements.AllowRearrangingDragAndDrop = false;
            this.listViewAbonnements.AllowSerialization = true;
            this.listViewAbonnements.AutoSelectAddedItem = true;
            this.listViewAbonnements.AutoSelectFirstItem = true;
            this.listViewAbonnements.AutoSelectNextItemAfterRemoval = true;
            this.listViewAbonnements.CheckBoxes = false;
            this.listViewAbonnements.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            this.listViewAbonnements.ContextMenuStrip = this.contextMenuListe;
            this.listViewAbonnements.DataMember = "";
            this.listViewAbonnements.DataSource = null;
            this.listViewAbonnements.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewAbonnements.EditCommand = null;
            this.listViewAbonnements.EmptyListMessage = "";
            this.listViewAbonnements.Filter = null;
            this.listViewAbonnements.InfoText = null;
            this.listViewAbonnements.IsLoading = false;
            this.listViewAbonnements.Location = new System.Drawing.Point(0, 0);
            this.listViewAbonnements.Margin = new System.Windows.Forms.Padding(4);
            this.listViewAbonnements.MultiSelect = true;
            this.listViewAbonnements.Name = "listViewAbonnements";
            this.listViewAbonnements.RemoveCommand = null;
            this.listViewAbonnements.SelectedItem = null;
            this.listViewAbonnements.Size = new System.Drawing.Size(1051, 231);
            this.listViewAbonnements.TabIndex = 2;
            // 
            // contextMenuListe
            // 
            this.contextMenuListe.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuListe.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.menuItemListeBearbeiten,
                this.menuItemListeKunde,
                this.menuItemListeAuftragErstellen,
                this.menuItemZusammenfassen,
                this.menuItemNachrichtSenden,
                this.menuItemEinkaufsliste});
            this.contextMenuListe.Name = "contextMenuListe";
            this.contextMenuListe.Size = new System.Drawing.Size(263, 136);
            // 
            // menuItemZusammenfassen
            // 
            this.menuItemZusammenfassen.Name = "menuItemZusammenfassen";
            this.menuItemZusammenfassen.Size = new System.Drawing.Size(262, 22);
            this.menuItemZusammenfassen.Text = "";
            // 
            // menuItemNachrichtSenden
            // 
            this.menuItemNachrichtSenden.Name = "menuItemNachrichtSenden";
            this.menuItemNachrichtSenden.Size = new System.Drawing.Size(262, 22);
            this.menuItemNachrichtSenden.Text = "";
            // 
            // menuItemEinkaufsliste
            // 
            this.menuItemEinkaufsliste.Name = "menuItemEinkaufsliste";
            this.menuItemEinkaufsliste.Size = new System.Drawing.Size(262, 22);
            this.menuItemEinkaufsliste.Text = "";
            // 
            // tableLayoutPanelHinweise
            // 
            this.tableLayoutPanelHinweise.ColumnCount = 2;
            this.tableLayoutPanelHinweise.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelHinweise.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelHinweise.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelHinweise.Controls.Add(this.hinweiseControl, 0, 0);
            this.tableLayoutPanelHinweise.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelHinweise.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelHinweise.Name = "tableLayoutPanelHinweise";
            this.tableLayoutPanelHinweise.RowCount = 1;
            this.tableLayoutPanelHinweise.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelHinweise.Size = new System.Drawing.Size(1051, 175);
            this.tableLayoutPanelHinweise.TabIndex = 4;
            // 
            // hinweiseControl
            // 
            this.hinweiseControl.DataSource = null;
            this.hinweiseControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hinweiseControl.Location = new System.Drawing.Point(4, 4);
            this.hinweiseControl.Margin = new System.Windows.Forms.Padding(4);
            this.hinweiseControl.Name = "hinweiseControl";
            this.hinweiseControl.Size = new System.Drawing.Size(1043, 167);
            this.hinweiseControl.TabIndex = 3;
            // 
            // tabControlDetails
            // 
            this.tabControlDetails.Controls.Add(this.tabPagePositionen);
            this.tabControlDetails.Controls.Add(this.tabPageCustomerSql);
            this.tabControlDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlDetails.Location = new System.Drawing.Point(0, 0);
            this.tabControlDetails.Name = "tabControlDetails";
            this.tabControlDetails.SelectedIndex = 0;
            this.tabControlDetails.Size = new System.Drawing.Size(1057, 96);
            this.tabControlDetails.TabIndex = 18;
            // 
            // tabPagePositionen
            // 
            this.tabPagePositionen.Controls.Add(this.treeViewPositionen);
            this.tabPagePositionen.Location = new System.Drawing.Point(4, 22);
            this.tabPagePositionen.Name = "tabPagePositionen";
            this.tabPagePositionen.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePositionen.Size = new System.Drawing.Size(1049, 70);
            this.tabPagePositionen.TabIndex = 0;
            this.tabPagePositionen.Text = "tabPagePositionen";
            this.tabPagePositionen.UseVisualStyleBackColor = true;
            // 
            // treeViewPositionen
            // 
            this.treeViewPositionen.AllowRearrangingDragAndDrop = false;
            this.treeViewPositionen.AllowSerialization = true;
            this.treeViewPositionen.AutoSelectAddedItem = true;
            this.treeViewPositionen.AutoSelectFirstItem = true;
            this.treeViewPositionen.AutoSelectNextItemAfterRemoval = true;
            this.treeViewPositionen.AutoSize = true;
            this.treeViewPositionen.CheckBoxes = false;
            this.treeViewPositionen.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            this.treeViewPositionen.ContextMenuStrip = this.contextMenuPositionen;
            this.treeViewPositionen.DataMember = "";
            this.treeViewPositionen.DataSource = null;
            this.treeViewPositionen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewPositionen.EditCommand = null;
            this.treeViewPositionen.EmptyListMessage = "";
            this.treeViewPositionen.Filter = null;
            this.treeViewPositionen.InfoText = null;
            this.treeViewPositionen.IsLoading = false;
            this.treeViewPositionen.Location = new System.Drawing.Point(3, 3);
            this.treeViewPositionen.Margin = new System.Windows.Forms.Padding(4);
            this.treeViewPositionen.MultiSelect = true;
            this.treeViewPositionen.Name = "treeViewPositionen";
            this.treeViewPositionen.RemoveCommand = null;
            this.treeViewPositionen.SelectedItem = null;
            this.treeViewPositionen.Size = new System.Drawing.Size(1043, 64);
            this.treeViewPositionen.TabIndex = 17;
            // 
            // contextMenuPositionen
            // 
            this.contextMenuPositionen.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuPositionen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.menuItemArtikelOeffnen,
                this.menuItemPositionSonstiges});
            this.contextMenuPositionen.Name = "contextMenuPositionen";
            this.contextMenuPositionen.Size = new System.Drawing.Size(233, 48);
            // 
            // menuItemArtikelOeffnen
            // 
            this.menuItemArtikelOeffnen.Name = "menuItemArtikelOeffnen";
            this.menuItemArtikelOeffnen.Size = new System.Drawing.Size(232, 22);
            this.menuItemArtikelOeffnen.Text = "";
            // 
            // menuItemPositionSonstiges
            // 
            this.menuItemPositionSonstiges.Name = "menuItemPositionSonstiges";
            this.menuItemPositionSonstiges.Size = new System.Drawing.Size(232, 22);
            this.menuItemPositionSonstiges.Text = "";
            // 
            // tabPageCustomerSql
            // 
            this.tabPageCustomerSql.Controls.Add(this.elementHostCustomerSql);
            this.tabPageCustomerSql.Location = new System.Drawing.Point(4, 22);
            this.tabPageCustomerSql.Name = "tabPageCustomerSql";
            this.tabPageCustomerSql.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCustomerSql.Size = new System.Drawing.Size(1049, 70);
            this.tabPageCustomerSql.TabIndex = 1;
            this.tabPageCustomerSql.Text = "tabPageCustomerSql";
            this.tabPageCustomerSql.UseVisualStyleBackColor = true;
            // 
            // elementHostCustomerSql
            // 
            this.elementHostCustomerSql.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHostCustomerSql.Location = new System.Drawing.Point(3, 3);
            this.elementHostCustomerSql.Name = "elementHostCustomerSql";
            this.elementHostCustomerSql.Size = new System.Drawing.Size(1043, 64);
            this.elementHostCustomerSql.TabIndex = 0;
            this.elementHostCustomerSql.Text = "";
            this.elementHostCustomerSql.Child = null;
            // 
            // menuItemSteuerschluesselAktualisieren
            // 
            this.menuItemSteuerschluesselAktualisieren.Name = "menuItemSteuerschluesselAktualisieren";
            this.menuItemSteuerschluesselAktualisieren.Size = new System.Drawing.Size(223, 22);
            this.menuItemSteuerschluesselAktualisieren.Text = "";
            // 
            // AbonnementlisteControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Name = "AbonnementlisteControl";
            this.Size = new System.Drawing.Size(1063, 664);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel1.PerformLayout();
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.splitContainerMain).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.tableLayoutPanelListe.ResumeLayout(false);
            this.tableLayoutPanelListe.PerformLayout();
            this.tableLayoutPanelAktionen.ResumeLayout(false);
            this.tableLayoutPanelAktionen.PerformLayout();
            this.flowLayoutPanelAktionen.ResumeLayout(false);
            this.flowLayoutPanelAktionen.PerformLayout();
            this.contextMenuBearbeiten.ResumeLayout(false);
            this.contextMenuKunde.ResumeLayout(false);
            this.contextMenuAuftragErstellen.ResumeLayout(false);
            this.tableLayoutPanelInfo.ResumeLayout(false);
            this.tableLayoutPanelInfo.PerformLayout();
            this.splitContainerListe.Panel1.ResumeLayout(false);
            this.splitContainerListe.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.splitContainerListe).EndInit();
            this.splitContainerListe.ResumeLayout(false);
            this.contextMenuListe.ResumeLayout(false);
            this.tableLayoutPanelHinweise.ResumeLayout(false);
            this.tabControlDetails.ResumeLayout(false);
            this.tabPagePositionen.ResumeLayout(false);
            this.tabPagePositionen.PerformLayout();
            this.contextMenuPositionen.ResumeLayout(false);
            this.tabPageCustomerSql.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
