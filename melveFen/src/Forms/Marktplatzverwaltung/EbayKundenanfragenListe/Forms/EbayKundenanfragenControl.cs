/*
 * A WinForms user control that shows eBay customer inquiries in a filterable list, with a count
 * label, three action buttons and a context menu. The constructor builds the layout, wraps the
 * list in a typed view, and then binds every action to the list's current selection. Assigning
 * DataSource connects the filter control and creates an async data manager that fills the list and
 * the count label. Selecting a row activates the matching customer through the app state manager.
 * Construction order matters, because each later step uses controls that InitializeComponent
 * creates.
 */
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Kundenverwaltung.Contracts.AppState;
using talteNor;
using talteNor.Actions;
using melveFen.Classes.ListView;
using melveFen.Forms.Marktplatzverwaltung.CommonForms;
using melveFen.Forms.Marktplatzverwaltung.EbayKundenanfragenListe.Models;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using privaNix;
using CYLATRO.Wawi.Contracts;
using prireTec.classes.solsaTec;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace melveFen.Forms.Marktplatzverwaltung.EbayKundenanfragenListe.Forms;

[ToolboxItem(false)]
public class EbayKundenanfragenControl : cylatroUserControl, ILocalizable
{
    /// <summary>
    /// Typed wrapper over dataListView; its SelectedItems collection is the element that every
    /// action below reads.
    /// </summary>
    private readonly TypedDataListView<Models.EbayKundenanfrageViewmodel> _typedDataListView;

    /// <summary>
    /// Resolved once per control instance during field initialization, before the constructor body
    /// runs.
    /// </summary>
    private readonly IAppStateManager _appStateManager =
        new InstanceResolver().GetInstance<IAppStateManager>();

    #region Buttons

    private Button _buttonBeantworten = null!;
    private Button _buttonAlsBeantwortetMarkieren = null!;
    private Button _buttonLoeschen = null!;

    internal ElementAction<IList<Models.EbayKundenanfrageViewmodel>> ActionBeantworten { get; } =
        ActionFactory.ForSingleArgument<Models.EbayKundenanfrageViewmodel>();

    internal ElementAction<IList<Models.EbayKundenanfrageViewmodel>> ActionAlsBeantwortetMarkieren { get; } =
        ActionFactory.ForAtLeastOneArgument<Models.EbayKundenanfrageViewmodel>();

    internal ElementAction<IList<Models.EbayKundenanfrageViewmodel>> ActionLoeschen { get; } =
        ActionFactory.ForAtLeastOneArgument<Models.EbayKundenanfrageViewmodel>();

    #endregion

    #region ListView

    /// <summary>
    /// Null until DataSource is assigned; each assignment disposes the current manager before
    /// anything else happens.
    /// </summary>
    private ListViewAsyncDataManager<Models.EbayKundenanfrageViewmodel> _listViewAsyncDataManager = null!;

    #endregion

    #region Contextmenu

    private ToolStripMenuItem _toolStripMenuItemArtikelOeffnen = null!;
    private ToolStripMenuItem _toolStripMenuItemAngebotOeffnen = null!;

    /// <summary>
    /// The predicate calls Single(), which throws unless the list holds exactly one item, so it
    /// depends on the single-argument factory passing one element. The entry is enabled only when
    /// that item has a non-empty ItemId.
    /// </summary>
    internal ElementAction<IList<Models.EbayKundenanfrageViewmodel>> ActionArtikelOeffnen { get; } =
        ActionFactory.ForSingleArgument<Models.EbayKundenanfrageViewmodel>(ebayKundenanfrageViewmodelList =>
        {
            return !string.IsNullOrEmpty(
                ebayKundenanfrageViewmodelList.Single().ItemId);
        });
    
    /// <summary>
    /// Uses the same ItemId check as ActionArtikelOeffnen, so both menu entries are enabled and
    /// disabled together.
    /// </summary>
    internal ElementAction<IList<Models.EbayKundenanfrageViewmodel>> ActionAngebotOeffnen { get; } =
        ActionFactory.ForSingleArgument<Models.EbayKundenanfrageViewmodel>(ebayKundenanfrageViewmodelList =>
        {
            return !string.IsNullOrEmpty(
                ebayKundenanfrageViewmodelList.Single().ItemId);
        });

    #endregion

    private EbayKundenanfragenDataSource? _dataSource;

    private IContainer? components = null;
    private TableLayoutPanel tableLayoutPanel1 = null!;
    private ButtonControl _buttonControl = null!;
    private Label labelCount = null!;
    private DataListView dataListView = null!;
    private EbayKundenanfragenFilterControl ebayKundenanfragenListeFilterControl = null!;

    public EbayKundenanfragenControl()
    {
        InitializeComponent();

        // This must follow InitializeComponent, because dataListView is only created there.
        _typedDataListView = new TypedDataListView<Models.EbayKundenanfrageViewmodel>(dataListView);

        InitializeButtons();
        InitializeContextmenu();
        // Bindings run after InitializeButtons and InitializeContextmenu, because Bind needs the
        // buttons and menu items those methods create.
        InitializeBindings();
        InitializeLocalizations();
    }

    /// <summary>
    /// Switches the list to automatic column generation and returns this, so a caller can chain the
    /// call onto construction.
    /// </summary>
    public EbayKundenanfragenControl EnableCustomListView()
    {
        dataListView.ColumnGeneration = ListViewColumnGeneration.Automatic;

        return this;
    }

    private void InitializeButtons()
    {
        // The resource text is formatted with Environment.NewLine, so the caption can break onto a
        // second line; each button is 100 wide.
        _buttonBeantworten =
            _buttonControl.AddButton(string.Format(MarktplatzEbayResources.EbayKundenanfragenListeControl_Button_Anfrage_Beantworten,
                Environment.NewLine), 100);
        _buttonAlsBeantwortetMarkieren =
            _buttonControl.AddButton(
                string.Format(MarktplatzEbayResources.EbayKundenanfragenListeControl_Button_Als_Beantwortet_Markieren, Environment.NewLine), 100);
        _buttonLoeschen = _buttonControl.AddButton(MarktplatzEbayResources
            .EbayPreisvorschlagsListeControl_Button_Loeschen, 100);
    }

    private void InitializeContextmenu()
    {
        dataListView.ContextMenuStrip = new ContextMenuStrip();

        _toolStripMenuItemArtikelOeffnen = new ToolStripMenuItem(MarktplatzEbayResources
            .EbayPreisvorschlagsListeControl_ToolStripMenuItem_Artikel_Oeffnen);
        dataListView.ContextMenuStrip.Items.Add(_toolStripMenuItemArtikelOeffnen);

        _toolStripMenuItemAngebotOeffnen = new ToolStripMenuItem
            (MarktplatzEbayResources.EbayKundenanfragenListeControl_ToolStripMenuItem_Angebot_Oeffnen);
        dataListView.ContextMenuStrip.Items.Add(_toolStripMenuItemAngebotOeffnen);
    }

    private void InitializeBindings()
    {
        // The list's edit command, for example on double-click, runs the same action as the
        // Beantworten button.
        dataListView.EditCommand = ActionBeantworten;
        ActionBeantworten.Element = _typedDataListView.SelectedItems;
        ActionBeantworten.Bind(_buttonBeantworten);

        ActionAlsBeantwortetMarkieren.Element = _typedDataListView.SelectedItems;
        ActionAlsBeantwortetMarkieren.Bind(_buttonAlsBeantwortetMarkieren);

        ActionLoeschen.Element = _typedDataListView.SelectedItems;
        ActionLoeschen.Bind(_buttonLoeschen);

        ActionArtikelOeffnen.Element = _typedDataListView.SelectedItems;
        ActionArtikelOeffnen.Bind(_toolStripMenuItemArtikelOeffnen);

        ActionAngebotOeffnen.Element = _typedDataListView.SelectedItems;
        ActionAngebotOeffnen.Bind(_toolStripMenuItemAngebotOeffnen);
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public EbayKundenanfragenDataSource? DataSource
    {
        get => _dataSource;
        set
        {
            _dataSource = value;

            // The previous manager is disposed so that it stops feeding the list before a new one
            // takes over; the null-conditional covers the first assignment.
            _listViewAsyncDataManager?.Dispose();

            if (value != null)
            {
                ebayKundenanfragenListeFilterControl.DataSource = value.Filter;
                _listViewAsyncDataManager = new ListViewAsyncDataManager<Models.EbayKundenanfrageViewmodel>
                    (dataListView, value, labelCount);
            }
            else
            {
                // When DataSource is set to null, both the list and the filter control are
                // detached.
                dataListView.DataSource = null;
                ebayKundenanfragenListeFilterControl.DataSource = null;
            }
        }
    }

    private void dataListView_SelectionChanged(object? sender, EventArgs e)
    {
        // When SelectedItem is null, nothing happens and the active customer stays unchanged.
        if (_typedDataListView.SelectedItem is { } ebayKundenanfrageViewmodel)
        {
            // Looks up customers by the inquiry's eBay sender name; if several customers share
            // that name, only the first match is activated.
            _appStateManager.Actions.ActivateKundeInWidget(new KundeKey(cylatroKundeList
                .FindByEbayName(ebayKundenanfrageViewmodel.SenderId).FirstOrEmpty()
                .kKunde));
        }
    }

    /// <summary>
    /// Public because it is part of ILocalizable, so it can be called again to refresh the
    /// empty-list text.
    /// </summary>
    public void InitializeLocalizations()
    {
        dataListView.EmptyListMessage = MarktplatzEbayResources
            .EbayZuAktualisierendeAngebotsListeControl_DataListView_EmptyListMessage;
    }

    /// <summary>
    /// Designer components and the async data manager are disposed here; the manager is also
    /// disposed when DataSource is reassigned.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        if (disposing)
        {
            _listViewAsyncDataManager?.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout with four rows: the filter in row 0, the list in row 1 taking all remaining
    /// height, the right-anchored count label in row 2 and the buttons in row 3.
    /// </summary>
    private void InitializeComponent()
    {
        tableLayoutPanel1 = new TableLayoutPanel();
        _buttonControl = new ButtonControl();
        labelCount = new Label();
        dataListView = new DataListView();
        ebayKundenanfragenListeFilterControl = new EbayKundenanfragenFilterControl();
        tableLayoutPanel1.SuspendLayout();
        SuspendLayout();

        // tableLayoutPanel1
        tableLayoutPanel1.AutoSize = true;
        tableLayoutPanel1.ColumnCount = 1;
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tableLayoutPanel1.Controls.Add(_buttonControl, 0, 3);
        tableLayoutPanel1.Controls.Add(labelCount, 0, 2);
        tableLayoutPanel1.Controls.Add(dataListView, 0, 1);
        tableLayoutPanel1.Controls.Add(ebayKundenanfragenListeFilterControl, 0, 0);
        tableLayoutPanel1.Dock = DockStyle.Fill;
        tableLayoutPanel1.Location = new Point(0, 0);
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        tableLayoutPanel1.RowCount = 4;
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.Size = new Size(750, 242);
        tableLayoutPanel1.TabIndex = 0;

        // _buttonControl
        _buttonControl.Dock = DockStyle.Fill;
        _buttonControl.Location = new Point(3, 189);
        _buttonControl.Name = "_buttonControl";
        _buttonControl.Size = new Size(744, 50);
        _buttonControl.TabIndex = 3;

        // labelCount
        labelCount.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        labelCount.AutoSize = true;
        labelCount.Location = new Point(614, 173);
        labelCount.Name = "labelCount";
        labelCount.Size = new Size(133, 13);
        labelCount.TabIndex = 2;
        labelCount.Text = "- Anzahl Kundenanfragen -";

        // dataListView
        dataListView.AllowRearrangingDragAndDrop = false;
        dataListView.AllowSerialization = true;
        dataListView.AutoSelectAddedItem = true;
        dataListView.AutoSelectFirstItem = true;
        dataListView.AutoSelectNextItemAfterRemoval = true;
        dataListView.CheckBoxes = false;
        dataListView.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
        dataListView.DataMember = string.Empty;
        dataListView.DataSource = null;
        dataListView.Dock = DockStyle.Fill;
        dataListView.EditCommand = null;
        dataListView.EmptyListMessage = "Keine Einträge vorhanden.";
        dataListView.Filter = null;
        dataListView.InfoText = null;
        dataListView.IsLoading = false;
        dataListView.Location = new Point(3, 62);
        dataListView.MultiSelect = true;
        dataListView.Name = "dataListView";
        dataListView.RemoveCommand = null;
        dataListView.SelectedItem = null;
        dataListView.Size = new Size(744, 108);
        dataListView.TabIndex = 1;
        dataListView.SelectionChanged += dataListView_SelectionChanged;

        // ebayKundenanfragenListeFilterControl
        ebayKundenanfragenListeFilterControl.AutoSize = true;
        ebayKundenanfragenListeFilterControl.DataSource = null;
        ebayKundenanfragenListeFilterControl.Location = new Point(3, 3);
        ebayKundenanfragenListeFilterControl.Name = "ebayKundenanfragenListeFilterControl";
        ebayKundenanfragenListeFilterControl.Size = new Size(744, 53);
        ebayKundenanfragenListeFilterControl.TabIndex = 0;

        // EbayKundenanfragenControl
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        AutoSize = true;
        Controls.Add(tableLayoutPanel1);
        Name = "EbayKundenanfragenControl";
        Size = new Size(750, 242);
        tableLayoutPanel1.ResumeLayout(false);
        tableLayoutPanel1.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}
