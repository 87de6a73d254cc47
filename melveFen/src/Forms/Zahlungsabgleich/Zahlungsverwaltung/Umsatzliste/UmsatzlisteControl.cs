/*
 * Shows a filterable list of account movements, with buttons and a context menu that run
 * assignment, show/hide and refund actions on the selected rows, and a tab area below with details
 * for the current row. Assigning DataSource connects the filter control to the source's filter and
 * creates an async manager that fills lvPayments and writes to lblStatus. A change in the list's
 * selection then refreshes the detail tab and recomputes which buttons are shown. The actions read
 * their rows through the typed wrappers, and user rights limit which commands appear. The control
 * must be constructed before DataSource is set, because the wrappers and the action bindings are
 * created in the constructor.
 */
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using talteNor.Actions;
using melveFen.Classes.ListView;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Forms.Zahlungsabgleich.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung.Umsatzliste
{
    /// <summary>
    /// Hidden from the toolbox because the control only works with a data source assigned in code.
    /// </summary>
    [ToolboxItem(false)]
    internal sealed class UmsatzlisteControl
        : privaNix.cylatroUserControl, CYLATRO.Wawi.Contracts.ILocalizable
    {
        /// <summary>
        /// Typed wrapper over lvPayments, used for SelectedItems, SelectedItem and DataSource. It
        /// is created only outside design mode.
        /// </summary>
        private readonly TypedDataListView<UmsatzViewModel> _lvPayments;
        private readonly TypedDataListView<ZugeordneterBelegViewModel> _lvZugeordneteBelege;
        private readonly TypedDataTreeView<ZusammenhaengendeKontobewegungViewModel> _tvZusammenhaengendeBewegungen;
        /// <summary>
        /// Stays null until a source is assigned. RefreshDetailsView clears the details instead of
        /// loading them while it is null.
        /// </summary>
        private UmsatzlisteDataSource _dataSource;
        /// <summary>
        /// Owned by this control. It is disposed when DataSource is replaced and again in Dispose.
        /// </summary>
        private ListViewAsyncDataManager<UmsatzViewModel>? _zahlungManager;

        /// <summary>
        /// Owns the context menu, which is created with this container, so disposing the container
        /// also disposes the menu.
        /// </summary>
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private UmsatzFilterControl filterControl;
        private DataListView lvPayments;
        private FlowLayoutPanel flowLayoutPanel1;
        private Button btnEdit;
        private Button btnAssign;
        private Label lblStatus;
        private ContextMenuStrip cmsUmsatzuebersichtListView;
        private ToolStripMenuItem tsmiManuellZuweisen;
        private ToolStripMenuItem tsmiAutomatischZuweisen;
        private ToolStripMenuItem tsmiAusblenden;
        private ToolStripMenuItem tsmiRueckbuchungRestbetrag;
        private SplitContainer splitContainer;
        private DataTreeView tvZusammenhaengendeBewegungen;
        private ToolStripMenuItem tsmiEinblenden;
        private TabControl tabControl;
        private TabPage tpRelatedTransactions;
        private TabPage tpRelatedItems;
        private TableLayoutPanel tlpRelatedItems;
        private DataListView lvZugeordneteBelege;
        private FlowLayoutPanel flpButtonsRelatedItems;
        private Button btnOpenRelatedItem;
        private Button btnHide;
        private Button btnShow;
        private Button btnRefundOfRemainder;

        /// <summary>
        /// Created without a predicate. Its rows come from the ElementFactory set in the
        /// constructor rather than from a fixed element.
        /// </summary>
        private readonly ElementAction<IList<UmsatzViewModel>> _actionAutomatischeZuweisung = new();
        /// <summary>
        /// Showing and hiding accept any non-empty selection, whatever the current visibility of
        /// the rows.
        /// </summary>
        private readonly ElementAction<IList<UmsatzViewModel>> _actionBuchungSichtbarSetzen = ActionFactory
            .Create<IList<UmsatzViewModel>>(list => list is not null && list.Any());
        /// <summary>
        /// Uses the same test as showing. Which of the two is offered is decided by the visibility
        /// of the buttons and menu items, not by the action.
        /// </summary>
        private readonly ElementAction<IList<UmsatzViewModel>> _actionBuchungUnsichtbarSetzen = ActionFactory
            .Create<IList<UmsatzViewModel>>(list => list is not null && list.Any());
        /// <summary>
        /// Manual assignment is enabled only when at least one selected row is visible and is not a
        /// refund-of-remainder booking. In that case the whole selection is passed on, including
        /// rows that fail the test; otherwise null is passed, which disables the action.
        /// </summary>
        private readonly ElementAction<IList<UmsatzViewModel>, IList<UmsatzViewModel>> _actionManuellZuweisen = ActionFactory
            .Create<IList<UmsatzViewModel>, IList<UmsatzViewModel>>(list => list is not null && list.Any(umsatz =>
                umsatz.Sichtbar && umsatz.Entity.Buchungstyp != prireTec.BusinessLayer.Zahlungsabgleich.ZahlungsabgleichUmsatzBuchungstyp.RefundOfRemainder) ? list : null, item => item is not null);
        /// <summary>
        /// Enabled only for a single item with a positive unassigned amount. An amount of exactly 0
        /// disables the refund.
        /// </summary>
        private readonly ElementAction<IList<UmsatzViewModel>, UmsatzViewModel> _actionRueckbuchungRestbetrag = ActionFactory
            .ForSingleArgumentReduced<UmsatzViewModel>(item => (decimal)item.BetragNichtZugewiesen > 0.0m);

        /// <summary>
        /// The steps run in this order: designer controls, edit command, wrappers, action bindings,
        /// rights-based button visibility, tab removal, and finally localized texts.
        /// </summary>
        public UmsatzlisteControl()
        {
            // Must run first, because every later step uses the designer fields.
            InitializeComponent();

            // In the designer the wrappers are never created and no actions are bound. Code that
            // runs at design time must not touch them.
            if(DesignMode)
            {
                // Returning here leaves the readonly wrappers null in the designer.
                return;
            }

            // The double-click edit command is attached before the wrappers exist. It relies on
            // _actionManuellZuweisen getting its element a few lines below.
            lvPayments.EditCommand = _actionManuellZuweisen;

            // Each wrapper exposes the untyped designer control through the view model type it
            // shows.
            _lvPayments = new(lvPayments);
            _lvZugeordneteBelege = new(lvZugeordneteBelege);
            _tvZusammenhaengendeBewegungen = new(tvZusammenhaengendeBewegungen);

            // Without either viewing right, the empty list explains the missing permission instead
            // of showing the generic text.
            if(!CheckRecht(BenutzerRecht.Zahlungsabgleich_Umsatzmanager_Nur_Ansehen) &&
                !CheckRecht(BenutzerRecht.Zahlungsabgleich_Umsatzmanager_Ansehen))
            {
                lvPayments.EmptyListMessage = ZahlungResources.UmsatzlisteControl_ListView_Keine_Rechte;
            }

            // Every list action is bound to one context-menu item and one button and reads the
            // selected payment rows.
            _actionManuellZuweisen.Element = _lvPayments.SelectedItems;
            _actionManuellZuweisen.Bind(tsmiManuellZuweisen, btnEdit);
            // The element is built only when the action runs. With no selection it falls back to
            // every loaded row, so automatic assignment then covers the whole list.
            _actionAutomatischeZuweisung.ElementFactory = () => _lvPayments.SelectedItems.Any()
                ? _lvPayments.SelectedItems
                : (IList<UmsatzViewModel>)_lvPayments.DataSource;
            _actionAutomatischeZuweisung.Bind(tsmiAutomatischZuweisen, btnAssign);
            _actionBuchungSichtbarSetzen.Element = _lvPayments.SelectedItems;
            _actionBuchungSichtbarSetzen.Bind(tsmiEinblenden, btnShow);
            _actionBuchungUnsichtbarSetzen.Element = _lvPayments.SelectedItems;
            _actionBuchungUnsichtbarSetzen.Bind(tsmiAusblenden, btnHide);
            _actionRueckbuchungRestbetrag.Element = _lvPayments.SelectedItems;
            _actionRueckbuchungRestbetrag.Bind(tsmiRueckbuchungRestbetrag, btnRefundOfRemainder);

            // For example, a user who has only the change right but neither viewing right sees
            // neither assignment button.
            if(!CheckRecht(BenutzerRecht.Zahlungsabgleich_Umsatzmanager_Nur_Ansehen) &&
                !CheckRecht(BenutzerRecht.Zahlungsabgleich_Umsatzmanager_Ansehen))
            {
                btnEdit.Visible = btnAssign.Visible = false;
            }
            else
            {
                // Manual assignment is offered with any viewing right, but automatic assignment
                // only with the change right.
                btnEdit.Visible = CheckRecht(BenutzerRecht.Zahlungsabgleich_Umsatzmanager_Aendern) || CheckRecht(BenutzerRecht.Zahlungsabgleich_Umsatzmanager_Ansehen) || CheckRecht(BenutzerRecht.Zahlungsabgleich_Umsatzmanager_Nur_Ansehen);
                // For example, a user with Ansehen but without Aendern gets manual but not
                // automatic assignment. These settings hold only until the first selection change,
                // when RefreshButtonVisibility recomputes them.
                btnAssign.Visible = CheckRecht(BenutzerRecht.Zahlungsabgleich_Umsatzmanager_Aendern);
            }

            // The linked-items tab is taken out at start. While it is absent,
            // RefreshDetailsZugeordneteBelege returns early and that list stays empty.
            tabControl.TabPages.Remove(tpRelatedItems);

            // Runs last, so the resource texts replace the texts that InitializeComponent set.
            InitializeLocalizations();
        }

        //========================================================================

        ///<summary>Manuelle Zuweisung ausgewählter Beträge.</summary>
        public IElementAction<IList<UmsatzViewModel>> ActionManuellZuweisen => _actionManuellZuweisen;

        ///<summary>Automatische Zuweisung der ausgewählten oder, ohne Auswahl, aller Beträge.</summary>
        public IElementAction<IList<UmsatzViewModel>> ActionAutomatischeZuweisung => _actionAutomatischeZuweisung;

        ///<summary>Zahlungsvorgang als sichtbar setzen.</summary>
        public IElementAction<IList<UmsatzViewModel>> ActionBuchungSichtbarSetzen => _actionBuchungSichtbarSetzen;

        ///<summary>Zahlungsvorgang als unsichtbar setzen.</summary>
        public IElementAction<IList<UmsatzViewModel>> ActionBuchungUnsichtbarSetzen => _actionBuchungUnsichtbarSetzen;

        ///<summary>Rückbuchung des Restbetrags.</summary>
        public IElementAction<UmsatzViewModel> ActionRueckbuchungRestbetrag => _actionRueckbuchungRestbetrag;

        //========================================================================

        ///<summary>Alle ausgewählten Zahlungen.</summary>
        public IList<UmsatzViewModel> SelectedItems => _lvPayments.SelectedItems;

        ///<summary>Alle aktuell geladenen Zahlungen.</summary>
        public IList<UmsatzViewModel> AllItems => _lvPayments.DataSource is not null
            ? _lvPayments.DataSource!.ToList()
            : [];

        /// <summary>
        /// Kept out of designer serialization so that no data source is written into the generated
        /// layout code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal UmsatzlisteDataSource DataSource
        {
            // Returns null before the first assignment and after null has been assigned.
            get => _dataSource;
            set
            {
                // The field is stored before the manager is created, so detail refreshes triggered
                // by the new data already see the new source.
                _dataSource = value;
                // A using block on a null reference does nothing, so the first assignment passes
                // safely. A replaced manager is disposed before the new one is created, so two
                // managers never feed lvPayments at the same time.
                using(_zahlungManager) { } // Alten Manager abmelden ohne auf GC zu warten
                // The filter is detached before the new source's filter is attached, so it never
                // points at a source that has been swapped out.
                filterControl.DataSource = null;

                if(value is not null)
                {
                    filterControl.DataSource = value.Filter;
                    // The manager ties the list, the source and the status label together for
                    // loading.
                    _zahlungManager = new(lvPayments, value, lblStatus);
                }
                else
                {
                    // With no source and no manager, the list is cleared directly. Otherwise it
                    // would keep showing rows from the previous source.
                    lvPayments.DataSource = null;
                }
            }
        }

        //========================================================================

        private bool CheckRecht(BenutzerRecht recht) => DesignMode || Rechte.Instance.CheckRecht(recht);

        /// <summary>
        /// Both steps read the same current selection. The details refresh first, then the buttons.
        /// </summary>
        private void lvPayments_SelectionChanged(object sender, EventArgs e)
        {
            RefreshDetailsView();
            RefreshButtonVisibility();
        }

        /// <summary>
        /// Visibility follows only the first selected row. The assignment buttons also stay limited
        /// by the user's rights, as set in the constructor.
        /// </summary>
        private void RefreshButtonVisibility()
        {
            // For example, if the first selected row is hidden, only the show and refund-free set
            // applies: show is visible, while hide, assign, edit and refund are hidden.
            var itemVisible = IsSelectedItemVisible();

            btnHide.Visible = itemVisible;
            btnShow.Visible = !itemVisible;
            // Needs the change right plus one viewing right. A visible row for a user with Aendern
            // and Ansehen therefore shows hide, assign, edit and refund, and hides show.
            btnAssign.Visible = itemVisible && CheckRecht(BenutzerRecht.Zahlungsabgleich_Umsatzmanager_Aendern) &&
                (CheckRecht(BenutzerRecht.Zahlungsabgleich_Umsatzmanager_Nur_Ansehen) || CheckRecht(BenutzerRecht.Zahlungsabgleich_Umsatzmanager_Ansehen));
            btnEdit.Visible = itemVisible &&
                (CheckRecht(BenutzerRecht.Zahlungsabgleich_Umsatzmanager_Nur_Ansehen) || CheckRecht(BenutzerRecht.Zahlungsabgleich_Umsatzmanager_Ansehen));
            // Shown for any visible row. Whether the button can actually be used still depends on
            // the action's positive-amount test.
            btnRefundOfRemainder.Visible = itemVisible;
        }

        /// <summary>
        /// The context menu uses the same first-row rule as the buttons, checked each time the menu
        /// opens.
        /// </summary>
        private void cmsUmsatzuebersichtListView_Opening(object sender, CancelEventArgs e)
        {
            // Recomputed on every opening, so the menu reflects the selection at the moment of the
            // right-click.
            var itemVisible = IsSelectedItemVisible();
           
            tsmiAusblenden.Visible = itemVisible;
            tsmiEinblenden.Visible = !itemVisible;
            tsmiAutomatischZuweisen.Visible = itemVisible && CheckRecht(BenutzerRecht.Zahlungsabgleich_Umsatzmanager_Aendern);
            // Unlike btnEdit, the manual item depends only on row visibility and not on the
            // viewing rights.
            tsmiManuellZuweisen.Visible = itemVisible;
            tsmiRueckbuchungRestbetrag.Visible = itemVisible;
        }

        /// <summary>
        /// Only the first selected row decides, so a mixed multi-selection is judged by that row.
        /// An empty selection counts as hidden, which leaves only "show" visible.
        /// </summary>
        private bool IsSelectedItemVisible()
        {
            // FirstOrDefault returns null for an empty selection, which is handled just below.
            var listItem = _lvPayments.SelectedItems.FirstOrDefault();
            if(listItem is null)
            {
                return false;
            }

            return listItem.Sichtbar;
        }

        /// <summary>
        /// Both refreshes run, but each one returns unless its own tab is selected. Only the
        /// visible tab loads data.
        /// </summary>
        private void RefreshDetailsView()
        {
            // SelectedItem gives a single row, so with a multi-selection the details show only one
            // movement.
            var zahlung = _lvPayments.SelectedItem;
            if(zahlung is null || DataSource is null)
            {
                // Clearing prevents the details of a previously selected row from staying on
                // screen after the selection or the source goes away.
                ClearDetailsView();
                return;
            }

            RefreshDetailsRelatedTransactions();
            RefreshDetailsZugeordneteBelege();
        }

        private void ClearDetailsView()
        {
            _tvZusammenhaengendeBewegungen.DataSource = null;
            _lvZugeordneteBelege.DataSource = null;
        }

        private void RefreshDetailsRelatedTransactions()
        {
            var zahlung = _lvPayments.SelectedItem;
            // The early return leaves the tree's earlier data in place. It is reloaded when this
            // tab is selected again, through tabControl_SelectedIndexChanged.
            if(tabControl.SelectedTab != tpRelatedTransactions)
            {
                return;
            }

            // The null-forgiving operator relies on RefreshDetailsView having already checked both
            // the selection and DataSource.
            _tvZusammenhaengendeBewegungen.DataSource = DataSource.GetDetailsFor(zahlung!);
            // Expanded so that every related movement is visible without clicking.
            tvZusammenhaengendeBewegungen.ExpandAll();
        }

        private void RefreshDetailsZugeordneteBelege()
        {
            var zahlung = _lvPayments.SelectedItem;
            if(tabControl.SelectedTab != tpRelatedItems)
            {
                return;
            }

            // ToList turns the related items into a list before they are handed to the view.
            _lvZugeordneteBelege.DataSource = DataSource.GetRelatedItemsFor(zahlung!)
                .ToList();
        }

        /// <summary>
        /// Switching tabs loads the details of the newly shown tab for the current selection.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This goes through RefreshDetailsView, so switching tabs with no selection or no
            // source clears both detail views.
            RefreshDetailsView();
        }

        /// <summary>
        /// These texts replace the designer defaults. Without either viewing right, the list's empty
        /// message explains the missing permission.
        /// </summary>
        public void InitializeLocalizations()
        {
            // Either viewing right selects the normal empty message. With neither right, the
            // permission text is used.
            lvPayments.EmptyListMessage = CheckRecht(BenutzerRecht.Zahlungsabgleich_Umsatzmanager_Nur_Ansehen) || CheckRecht(BenutzerRecht.Zahlungsabgleich_Umsatzmanager_Ansehen)
                ? ZahlungResources.UmsatzlisteControl_ListView_EmptyListMessage
                : ZahlungResources.UmsatzlisteControl_ListView_Keine_Rechte;
            tsmiManuellZuweisen.Text = ZahlungResources.UmsatzlisteControl_ToolStrip_Manuell_Zuweisen;
            tsmiAutomatischZuweisen.Text = ZahlungResources.UmsatzlisteControl_ToolStrip_Automatisch_Zuweisen;
            tsmiRueckbuchungRestbetrag.Text = ZahlungResources.UmsatzlisteControl_ToolStrip_Rueckbuchung_Restbetrag;
            tsmiAusblenden.Text = ZahlungResources.UmsatzlisteControl_ToolStrip_Kontobewegung_Ausblenden;
            tsmiEinblenden.Text = ZahlungResources.UmsatzlisteControl_ToolStrip_Kontobewegung_Einblenden;
            btnEdit.Text = ZahlungResources.UmsatzlisteControl_Button_Manuell_Zuweisen;
            btnAssign.Text = ZahlungResources.UmsatzlisteControl_Button_Automatisch_Zuweisen;
            lblStatus.Text = ZahlungResources.UmsatzlisteControl_Label_Status;
            btnHide.Text = ZahlungResources.UmsatzlisteControl_Button_Kontobewegung_Ausblenden;
            btnShow.Text = ZahlungResources.UmsatzlisteControl_Button_Kontobewegung_Einblenden;
            btnRefundOfRemainder.Text = ZahlungResources.UmsatzlisteControl_Button_Rueckbuchung_Restbetrag;
        }

        /// <summary>
        /// Releases the designer container, which includes the context menu, and the async manager
        /// before the base control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
            {
                components.Dispose();
            }
            if(disposing)
            {
                _zahlungManager?.Dispose();
                // Setting the field to null means a later DataSource assignment has no old manager
                // to dispose.
                _zahlungManager = null;
            }
            // The base call comes last so that child controls are still alive while the manager is
            // being disposed.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Generated layout. The upper split panel holds the filter, the payment list, the button
        /// row and the status label, and the fixed lower panel holds the tab control with the
        /// movement tree and the linked-items list. The list, the tree and the linked-items list
        /// share one context menu. The handlers for selection change, menu opening and tab change
        /// are attached here, and layout is suspended until all properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            tableLayoutPanel1 = new TableLayoutPanel();
            filterControl = new UmsatzFilterControl();
            lvPayments = new DataListView();
            cmsUmsatzuebersichtListView = new ContextMenuStrip(components);
            tsmiManuellZuweisen = new ToolStripMenuItem();
            tsmiRueckbuchungRestbetrag = new ToolStripMenuItem();
            tsmiAutomatischZuweisen = new ToolStripMenuItem();
            tsmiAusblenden = new ToolStripMenuItem();
            tsmiEinblenden = new ToolStripMenuItem();
            flowLayoutPanel1 = new FlowLayoutPanel();
            btnEdit = new Button();
            btnAssign = new Button();
            btnHide = new Button();
            btnShow = new Button();
            btnRefundOfRemainder = new Button();
            lblStatus = new Label();
            splitContainer = new SplitContainer();
            tabControl = new TabControl();
            tpRelatedTransactions = new TabPage();
            tvZusammenhaengendeBewegungen = new DataTreeView();
            tpRelatedItems = new TabPage();
            tlpRelatedItems = new TableLayoutPanel();
            lvZugeordneteBelege = new DataListView();
            flpButtonsRelatedItems = new FlowLayoutPanel();
            btnOpenRelatedItem = new Button();
            tableLayoutPanel1.SuspendLayout();
            cmsUmsatzuebersichtListView.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)splitContainer).BeginInit();
            splitContainer.Panel1.SuspendLayout();
            splitContainer.Panel2.SuspendLayout();
            splitContainer.SuspendLayout();
            tabControl.SuspendLayout();
            tpRelatedTransactions.SuspendLayout();
            tpRelatedItems.SuspendLayout();
            tlpRelatedItems.SuspendLayout();
            flpButtonsRelatedItems.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.Controls.Add(filterControl, 0, 0);
            tableLayoutPanel1.Controls.Add(lvPayments, 0, 1);
            tableLayoutPanel1.Controls.Add(flowLayoutPanel1, 0, 2);
            tableLayoutPanel1.Controls.Add(lblStatus, 1, 2);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new Size(764, 189);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // filterControl
            // 
            filterControl.AutoSize = true;
            tableLayoutPanel1.SetColumnSpan(filterControl, 2);
            filterControl.DataSource = null;
            filterControl.Dock = DockStyle.Fill;
            filterControl.Location = new Point(0, 0);
            filterControl.Margin = new Padding(0);
            filterControl.Name = "filterControl";
            filterControl.Size = new Size(764, 56);
            filterControl.TabIndex = 0;
            // 
            // lvPayments
            // 
            lvPayments.AllowRearrangingDragAndDrop = false;
            lvPayments.AllowSerialization = true;
            lvPayments.AutoSelectAddedItem = true;
            lvPayments.AutoSelectFirstItem = true;
            lvPayments.AutoSelectNextItemAfterRemoval = true;
            lvPayments.CheckBoxes = false;
            lvPayments.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
            tableLayoutPanel1.SetColumnSpan(lvPayments, 2);
            lvPayments.ContextMenuStrip = cmsUmsatzuebersichtListView;
            lvPayments.DataMember = string.Empty;
            lvPayments.DataSource = null;
            lvPayments.Dock = DockStyle.Fill;
            lvPayments.EditCommand = null;
            lvPayments.EmptyListMessage = "Keine Kontobewegungen gefunden";
            lvPayments.Filter = null;
            lvPayments.InfoText = null;
            lvPayments.IsLoading = false;
            lvPayments.Location = new Point(4, 60);
            lvPayments.Margin = new Padding(4);
            lvPayments.MultiSelect = true;
            lvPayments.Name = "lvPayments";
            lvPayments.RemoveCommand = null;
            lvPayments.SelectedItem = null;
            lvPayments.Size = new Size(756, 61);
            lvPayments.TabIndex = 1;
            lvPayments.SelectionChanged += lvPayments_SelectionChanged;
            // 
            // cmsUmsatzuebersichtListView
            // 
            cmsUmsatzuebersichtListView.ImageScalingSize = new Size(20, 20);
            cmsUmsatzuebersichtListView.Items.AddRange(new ToolStripItem[] { tsmiManuellZuweisen, tsmiRueckbuchungRestbetrag, tsmiAutomatischZuweisen, tsmiAusblenden, tsmiEinblenden });
            cmsUmsatzuebersichtListView.Name = "cmsUmsatzuebersicht";
            cmsUmsatzuebersichtListView.Size = new Size(227, 114);
            cmsUmsatzuebersichtListView.Opening += cmsUmsatzuebersichtListView_Opening;
            // 
            // tsmiManuellZuweisen
            // 
            tsmiManuellZuweisen.Name = "tsmiManuellZuweisen";
            tsmiManuellZuweisen.Size = new Size(226, 22);
            tsmiManuellZuweisen.Text = "Manuell zuweisen...";
            // 
            // tsmiRueckbuchungRestbetrag
            // 
            tsmiRueckbuchungRestbetrag.Name = "tsmiRueckbuchungRestbetrag";
            tsmiRueckbuchungRestbetrag.Size = new Size(226, 22);
            tsmiRueckbuchungRestbetrag.Text = "Rückbuchung Restbetrag...";
            // 
            // tsmiAutomatischZuweisen
            // 
            tsmiAutomatischZuweisen.Name = "tsmiAutomatischZuweisen";
            tsmiAutomatischZuweisen.Size = new Size(226, 22);
            tsmiAutomatischZuweisen.Text = "Automatisch zuweisen";
            // 
            // tsmiAusblenden
            // 
            tsmiAusblenden.Name = "tsmiAusblenden";
            tsmiAusblenden.Size = new Size(226, 22);
            tsmiAusblenden.Text = "Kontobewegung ausblenden";
            // 
            // tsmiEinblenden
            // 
            tsmiEinblenden.Name = "tsmiEinblenden";
            tsmiEinblenden.Size = new Size(226, 22);
            tsmiEinblenden.Text = "Kontobewegung einblenden";
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.AutoSize = true;
            flowLayoutPanel1.Controls.Add(btnEdit);
            flowLayoutPanel1.Controls.Add(btnAssign);
            flowLayoutPanel1.Controls.Add(btnHide);
            flowLayoutPanel1.Controls.Add(btnShow);
            flowLayoutPanel1.Controls.Add(btnRefundOfRemainder);
            flowLayoutPanel1.Dock = DockStyle.Fill;
            flowLayoutPanel1.Location = new Point(0, 125);
            flowLayoutPanel1.Margin = new Padding(0);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new Size(724, 64);
            flowLayoutPanel1.TabIndex = 2;
            // 
            // btnEdit
            // 
            btnEdit.AutoSize = true;
            btnEdit.Location = new Point(3, 3);
            btnEdit.Name = "btnEdit";
            btnEdit.Size = new Size(128, 26);
            btnEdit.TabIndex = 0;
            btnEdit.Text = "&Manuell zuweisen…";
            btnEdit.UseVisualStyleBackColor = true;
            // 
            // btnAssign
            // 
            btnAssign.AutoSize = true;
            btnAssign.Location = new Point(137, 3);
            btnAssign.Name = "btnAssign";
            btnAssign.Size = new Size(148, 26);
            btnAssign.TabIndex = 1;
            btnAssign.Text = "Automatisch &zuweisen";
            btnAssign.UseVisualStyleBackColor = true;
            // 
            // btnHide
            // 
            btnHide.AutoSize = true;
            btnHide.Location = new Point(291, 3);
            btnHide.Name = "btnHide";
            btnHide.Size = new Size(153, 26);
            btnHide.TabIndex = 2;
            btnHide.Text = "Kontobewegung ausblenden";
            btnHide.UseVisualStyleBackColor = true;
            // 
            // btnShow
            // 
            btnShow.AutoSize = true;
            btnShow.Location = new Point(450, 3);
            btnShow.Name = "btnShow";
            btnShow.Size = new Size(153, 26);
            btnShow.TabIndex = 3;
            btnShow.Text = "Kontobewegung einblenden";
            btnShow.UseVisualStyleBackColor = true;
            // 
            // btnRefundOfRemainder
            // 
            btnRefundOfRemainder.AutoSize = true;
            btnRefundOfRemainder.Location = new Point(3, 35);
            btnRefundOfRemainder.Name = "btnRefundOfRemainder";
            btnRefundOfRemainder.Size = new Size(153, 26);
            btnRefundOfRemainder.TabIndex = 4;
            btnRefundOfRemainder.Text = "Rückbuchung Restbetrag...";
            btnRefundOfRemainder.UseVisualStyleBackColor = true;
            // 
            // lblStatus
            // 
            lblStatus.AutoSize = true;
            lblStatus.Dock = DockStyle.Fill;
            lblStatus.Location = new Point(724, 125);
            lblStatus.Margin = new Padding(0, 0, 3, 0);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(37, 64);
            lblStatus.TabIndex = 2;
            lblStatus.Text = "Status";
            lblStatus.TextAlign = ContentAlignment.MiddleRight;
            // 
            // splitContainer
            // 
            splitContainer.Dock = DockStyle.Fill;
            splitContainer.FixedPanel = FixedPanel.Panel2;
            splitContainer.Location = new Point(0, 0);
            splitContainer.Name = "splitContainer";
            splitContainer.Orientation = Orientation.Horizontal;
            splitContainer.Panel1.Controls.Add(tableLayoutPanel1);
            splitContainer.Panel2.Controls.Add(tabControl);
            splitContainer.Size = new Size(764, 407);
            splitContainer.SplitterDistance = 189;
            splitContainer.TabIndex = 3;
            // 
            // tabControl
            // 
            tabControl.Controls.Add(tpRelatedTransactions);
            tabControl.Controls.Add(tpRelatedItems);
            tabControl.Dock = DockStyle.Fill;
            tabControl.Location = new Point(0, 0);
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            tabControl.Size = new Size(764, 214);
            tabControl.TabIndex = 3;
            tabControl.SelectedIndexChanged += tabControl_SelectedIndexChanged;
            // 
            // tpRelatedTransactions
            // 
            tpRelatedTransactions.Controls.Add(tvZusammenhaengendeBewegungen);
            tpRelatedTransactions.Location = new Point(4, 22);
            tpRelatedTransactions.Name = "tpRelatedTransactions";
            tpRelatedTransactions.Padding = new Padding(3);
            tpRelatedTransactions.Size = new Size(756, 188);
            tpRelatedTransactions.TabIndex = 0;
            tpRelatedTransactions.Text = "Zusammenhängende Bewegungen";
            tpRelatedTransactions.UseVisualStyleBackColor = true;
            // 
            // tvZusammenhaengendeBewegungen
            // 
            tvZusammenhaengendeBewegungen.AllowRearrangingDragAndDrop = false;
            tvZusammenhaengendeBewegungen.AllowSerialization = true;
            tvZusammenhaengendeBewegungen.AutoSelectAddedItem = true;
            tvZusammenhaengendeBewegungen.AutoSelectFirstItem = true;
            tvZusammenhaengendeBewegungen.AutoSelectNextItemAfterRemoval = true;
            tvZusammenhaengendeBewegungen.CheckBoxes = false;
            tvZusammenhaengendeBewegungen.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
            tvZusammenhaengendeBewegungen.ContextMenuStrip = cmsUmsatzuebersichtListView;
            tvZusammenhaengendeBewegungen.DataMember = string.Empty;
            tvZusammenhaengendeBewegungen.DataSource = null;
            tvZusammenhaengendeBewegungen.Dock = DockStyle.Fill;
            tvZusammenhaengendeBewegungen.EditCommand = null;
            tvZusammenhaengendeBewegungen.EmptyListMessage = "Keine Kontobewegungen gefunden";
            tvZusammenhaengendeBewegungen.Filter = null;
            tvZusammenhaengendeBewegungen.InfoText = null;
            tvZusammenhaengendeBewegungen.IsLoading = false;
            tvZusammenhaengendeBewegungen.Location = new Point(3, 3);
            tvZusammenhaengendeBewegungen.Margin = new Padding(4);
            tvZusammenhaengendeBewegungen.MultiSelect = true;
            tvZusammenhaengendeBewegungen.Name = "tvZusammenhaengendeBewegungen";
            tvZusammenhaengendeBewegungen.RemoveCommand = null;
            tvZusammenhaengendeBewegungen.SelectedItem = null;
            tvZusammenhaengendeBewegungen.Size = new Size(750, 182);
            tvZusammenhaengendeBewegungen.TabIndex = 2;
            // 
            // tpRelatedItems
            // 
            tpRelatedItems.Controls.Add(tlpRelatedItems);
            tpRelatedItems.Location = new Point(4, 22);
            tpRelatedItems.Name = "tpRelatedItems";
            tpRelatedItems.Padding = new Padding(3);
            tpRelatedItems.Size = new Size(756, 188);
            tpRelatedItems.TabIndex = 1;
            tpRelatedItems.Text = "Verknüpfte Vorgänge";
            tpRelatedItems.UseVisualStyleBackColor = true;
            // 
            // tlpRelatedItems
            // 
            tlpRelatedItems.AutoSize = true;
            tlpRelatedItems.ColumnCount = 1;
            tlpRelatedItems.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpRelatedItems.Controls.Add(lvZugeordneteBelege, 0, 0);
            tlpRelatedItems.Controls.Add(flpButtonsRelatedItems, 0, 1);
            tlpRelatedItems.Dock = DockStyle.Fill;
            tlpRelatedItems.Location = new Point(3, 3);
            tlpRelatedItems.Margin = new Padding(0);
            tlpRelatedItems.Name = "tlpRelatedItems";
            tlpRelatedItems.RowCount = 2;
            tlpRelatedItems.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpRelatedItems.RowStyles.Add(new RowStyle());
            tlpRelatedItems.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpRelatedItems.Size = new Size(750, 182);
            tlpRelatedItems.TabIndex = 0;
            // 
            // lvZugeordneteBelege
            // 
            lvZugeordneteBelege.AllowRearrangingDragAndDrop = false;
            lvZugeordneteBelege.AllowSerialization = true;
            lvZugeordneteBelege.AutoSelectAddedItem = true;
            lvZugeordneteBelege.AutoSelectFirstItem = true;
            lvZugeordneteBelege.AutoSelectNextItemAfterRemoval = true;
            lvZugeordneteBelege.CheckBoxes = false;
            lvZugeordneteBelege.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
            tlpRelatedItems.SetColumnSpan(lvZugeordneteBelege, 2);
            lvZugeordneteBelege.ContextMenuStrip = cmsUmsatzuebersichtListView;
            lvZugeordneteBelege.DataMember = string.Empty;
            lvZugeordneteBelege.DataSource = null;
            lvZugeordneteBelege.Dock = DockStyle.Fill;
            lvZugeordneteBelege.EditCommand = null;
            lvZugeordneteBelege.EmptyListMessage = "Keine verknüpften Vorgänge gefunden.";
            lvZugeordneteBelege.Filter = null;
            lvZugeordneteBelege.InfoText = null;
            lvZugeordneteBelege.IsLoading = false;
            lvZugeordneteBelege.Location = new Point(4, 4);
            lvZugeordneteBelege.Margin = new Padding(4);
            lvZugeordneteBelege.MultiSelect = true;
            lvZugeordneteBelege.Name = "lvZugeordneteBelege";
            lvZugeordneteBelege.RemoveCommand = null;
            lvZugeordneteBelege.SelectedItem = null;
            lvZugeordneteBelege.Size = new Size(742, 142);
            lvZugeordneteBelege.TabIndex = 4;
            // 
            // flpButtonsRelatedItems
            // 
            flpButtonsRelatedItems.AutoSize = true;
            flpButtonsRelatedItems.Controls.Add(btnOpenRelatedItem);
            flpButtonsRelatedItems.Dock = DockStyle.Fill;
            flpButtonsRelatedItems.Location = new Point(0, 150);
            flpButtonsRelatedItems.Margin = new Padding(0);
            flpButtonsRelatedItems.Name = "flpButtonsRelatedItems";
            flpButtonsRelatedItems.Size = new Size(750, 32);
            flpButtonsRelatedItems.TabIndex = 3;
            // 
            // btnOpenRelatedItem
            // 
            btnOpenRelatedItem.AutoSize = true;
            btnOpenRelatedItem.Location = new Point(3, 3);
            btnOpenRelatedItem.Name = "btnOpenRelatedItem";
            btnOpenRelatedItem.Size = new Size(128, 26);
            btnOpenRelatedItem.TabIndex = 0;
            btnOpenRelatedItem.Text = "Vorgang &öffnen";
            btnOpenRelatedItem.UseVisualStyleBackColor = true;
            // 
            // UmsatzlisteControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(splitContainer);
            Name = "UmsatzlisteControl";
            Size = new Size(764, 407);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            cmsUmsatzuebersichtListView.ResumeLayout(false);
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel1.PerformLayout();
            splitContainer.Panel1.ResumeLayout(false);
            splitContainer.Panel1.PerformLayout();
            splitContainer.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer).EndInit();
            splitContainer.ResumeLayout(false);
            tabControl.ResumeLayout(false);
            tpRelatedTransactions.ResumeLayout(false);
            tpRelatedItems.ResumeLayout(false);
            tpRelatedItems.PerformLayout();
            tlpRelatedItems.ResumeLayout(false);
            tlpRelatedItems.PerformLayout();
            flpButtonsRelatedItems.ResumeLayout(false);
            flpButtonsRelatedItems.PerformLayout();
            ResumeLayout(false);
        }
    }
}
