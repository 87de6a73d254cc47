/*
 * Shows payments in a data list view whose rows are loaded by a manager created for each assigned
 * data source, with a filter control bound to that source's filter. The list's selection feeds
 * three element actions. Two of them are bound to the menu items of one context menu, and that
 * menu is shared by the list and the split button. Those two actions are exposed so outside code
 * decides what opening does. A non-null selected item is also forwarded through ZahlungChanged.
 */
using talteNor.Actions;
using privaNix;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Wawi.Contracts;
using melveFen.Classes.ListView;
using melveFen.Forms.Zahlungsabgleich.Resources;
using System.ComponentModel;
using System.Windows.Forms;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung.Zahlungsliste;

/// <summary>
/// Lists payments from a ZahlungslisteDataSource; opening an order or invoice is left to whoever
/// handles the exposed actions.
/// </summary>
public class ZahlungslisteControl : cylatroUserControl, ILocalizable
{
    /// <summary>
    /// This wraps the designer's list view, so it can only be created after InitializeComponent has
    /// run.
    /// </summary>
    private readonly TypedDataListView<ZahlungViewModel> _lvZahlungen;


    private ZahlungslisteDataSource _dataSource;
    /// <summary>
    /// There is one manager per data source. It is replaced in the DataSource setter and released
    /// in Dispose.
    /// </summary>
    private ListViewAsyncDataManager<ZahlungViewModel> _lvZahlungenManager;

    private IContainer components = null;
    private TableLayoutPanel tlpMain;
    private ZahlungFilterControl ctrlFilter;
    private FlowLayoutPanel flpButtons;
    /// <summary>
    /// The list allows multi-selection, which is why the actions test for exactly one item. For
    /// example, with two rows selected the count is 2, so the element resolves to null and neither
    /// open action is enabled.
    /// </summary>
    private DataListView lvZahlungen;
    private Label lblStatus;
    /// <summary>
    /// The split button and the list share cmsZahlung, so both menu items are reachable from either
    /// control.
    /// </summary>
    private SplitButton sbZahlung;
    private ToolStripMenuItem tsmiZahlungAuftragOeffnen;

    /// <summary>
    /// Enabled only when exactly one payment is selected and it has an order; an id of 0 counts as
    /// no order.
    /// </summary>
    private readonly ElementAction<IList<ZahlungViewModel>, ZahlungViewModel> _actAuftragOeffnen =
        ActionFactory.Create<IList<ZahlungViewModel>, ZahlungViewModel>(
            list => list?.Count is 1 ? list.First() : null,
            item => item is not null && item.BestellungId != 0
        );
    /// <summary>
    /// Same rule as opening the order, but keyed on the invoice id.
    /// </summary>
    private readonly ElementAction<IList<ZahlungViewModel>, ZahlungViewModel> _actRechnungOeffnen =
        ActionFactory.Create<IList<ZahlungViewModel>, ZahlungViewModel>(
            list => list?.Count is 1 ? list.First() : null,
            item => item is not null && item.RechnungId != 0
        );
    /// <summary>
    /// Only the element selection is used here; nothing is bound to this action.
    /// </summary>
    private readonly ElementAction<IList<ZahlungViewModel>, ZahlungViewModel> _actZahlungChanged =
        ActionFactory.Create<IList<ZahlungViewModel>, ZahlungViewModel>(
            list => list?.Count is 1 ? list.First() : null,
            item => item is not null
        );
    private ContextMenuStrip cmsZahlung;
    private ToolStripMenuItem tsmiZahlungRechnungOeffnen;

    /// <summary>
    /// This is raised from the list's SelectionChanged, and only with the single selected item,
    /// never with null.
    /// </summary>
    public event EventHandler<ZahlungViewModel> ZahlungChanged;
    public ZahlungslisteControl()
    {
        // This must run first, because every later step dereferences the controls it creates.
        InitializeComponent();
        // The actions below read the selection through this wrapper, so it must exist before their
        // elements are set.
        _lvZahlungen = new TypedDataListView<ZahlungViewModel>(lvZahlungen);
        _actAuftragOeffnen.Element = _lvZahlungen.SelectedItems;
        _actAuftragOeffnen.Bind(tsmiZahlungAuftragOeffnen);
        _actRechnungOeffnen.Element = _lvZahlungen.SelectedItems;
        _actRechnungOeffnen.Bind(tsmiZahlungRechnungOeffnen);
        _actZahlungChanged.Element = _lvZahlungen.SelectedItems;

        lvZahlungen.SelectionChanged += (sender, args) =>
        {
            // Only the wrapper's single SelectedItem is passed on, not the whole selection list
            // the actions use.
            OnSelectionChanged(_lvZahlungen.SelectedItem);
            return;
        };

        // This runs last so the resource strings overwrite the literal texts set by the designer.
        InitializeLocalizations();
    }

    private void OnSelectionChanged(ZahlungViewModel zahlungViewModel)
    {
        // Clearing the selection raises no event, so subscribers keep the last payment they
        // received.
        if (zahlungViewModel == null)
        {
            return;
        }
        ZahlungChanged?.Invoke(this, zahlungViewModel);
    }

    /// <summary>
    /// Hidden keeps the designer from writing this property into InitializeComponent, so a source
    /// is only set at runtime.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    internal ZahlungslisteDataSource DataSource
    {
        get => _dataSource;
        set
        {
            _dataSource = value;

            // Disposes the previous manager before a new one is created, so the old one stops
            // loading into the list; a using on a null reference is a no-op, which covers the
            // first assignment.
            using (_lvZahlungenManager) { }

            // The filter is detached before the new source is attached, so it never stays bound to
            // the old source's filter.
            ctrlFilter.DataSource = null;

            if (value is not null)
            {
                ctrlFilter.DataSource = value.Filter;
                // The new manager receives the list view, the new source and the status label.
                _lvZahlungenManager = new ListViewAsyncDataManager<ZahlungViewModel>(lvZahlungen, value, lblStatus);
            }
            else
            {
                // With no source there is no manager to clear the list, so the rows are removed
                // here.
                lvZahlungen.DataSource = null;
            }
        }
    }

    /// <summary>
    /// Only the interface is exposed, so callers can react to the action but cannot rebind its
    /// element.
    /// </summary>
    public IElementAction<ZahlungViewModel> ActionAuftragOeffnen
    {
        get => _actAuftragOeffnen;
    }
    public IElementAction<ZahlungViewModel> ActionRechnungOeffnen
    {
        get => _actRechnungOeffnen;
    }

    /// <summary>
    /// The designer sets German literals, and this method replaces them with resource strings,
    /// including the empty-list message.
    /// </summary>
    public void InitializeLocalizations()
    {
        lvZahlungen.EmptyListMessage = ZahlungResources.ZahlungslisteControl_ListView_EmptyListMessage;
        lblStatus.Text = ZahlungResources.ZahlungslisteControl_Label_Status;
        tsmiZahlungAuftragOeffnen.Text = ZahlungResources.ZahlungslisteControl_ToolStrip_Auftrag_Oeffnen;
        tsmiZahlungRechnungOeffnen.Text = ZahlungResources.ZahlungslisteControl_ToolStrip_Rechnung_Oeffnen;
        sbZahlung.Text = ZahlungResources.ZahlungslisteControl_SplitButton_Zahlung;
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        // The designer container owns the split button and the context menu, so disposing it
        // releases both.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        if (disposing)
        {
            _lvZahlungenManager?.Dispose();
            // Setting the field to null makes a repeated Dispose, or a later DataSource
            // assignment, see no manager to dispose again.
            _lvZahlungenManager = null;
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
		this.components = new System.ComponentModel.Container();
        this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
        this.ctrlFilter = new melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung.Zahlungsliste.ZahlungFilterControl();
        this.flpButtons = new System.Windows.Forms.FlowLayoutPanel();
        this.sbZahlung = new privaNix.SplitButton(this.components);
        this.cmsZahlung = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.tsmiZahlungAuftragOeffnen = new System.Windows.Forms.ToolStripMenuItem();
        this.tsmiZahlungRechnungOeffnen = new System.Windows.Forms.ToolStripMenuItem();
        this.lvZahlungen = new CYLATRO.Common.Forms.ListView.DataListView();
        this.lblStatus = new System.Windows.Forms.Label();
        this.tlpMain.SuspendLayout();
        this.flpButtons.SuspendLayout();
        this.cmsZahlung.SuspendLayout();
        this.SuspendLayout();

        this.tlpMain.AutoSize = true;
        this.tlpMain.ColumnCount = 2;
        this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tlpMain.Controls.Add(this.ctrlFilter, 0, 0);
        this.tlpMain.Controls.Add(this.flpButtons, 0, 2);
        this.tlpMain.Controls.Add(this.lvZahlungen, 0, 1);
        this.tlpMain.Controls.Add(this.lblStatus, 1, 2);
        this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tlpMain.Location = new System.Drawing.Point(0, 0);
        this.tlpMain.Name = "tlpMain";
        this.tlpMain.RowCount = 3;
        this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tlpMain.Size = new System.Drawing.Size(1216, 889);
        this.tlpMain.TabIndex = 0;

        this.ctrlFilter.AutoSize = true;
        this.tlpMain.SetColumnSpan(this.ctrlFilter, 2);
        this.ctrlFilter.DataSource = null;
        this.ctrlFilter.Dock = System.Windows.Forms.DockStyle.Fill;
        this.ctrlFilter.Location = new System.Drawing.Point(0, 0);
        this.ctrlFilter.Margin = new System.Windows.Forms.Padding(0);
        this.ctrlFilter.Name = "ctrlFilter";
        this.ctrlFilter.Size = new System.Drawing.Size(1216, 56);
        this.ctrlFilter.TabIndex = 0;

        this.flpButtons.AutoSize = true;
        this.flpButtons.Controls.Add(this.sbZahlung);
        this.flpButtons.Dock = System.Windows.Forms.DockStyle.Fill;
        this.flpButtons.Location = new System.Drawing.Point(0, 860);
        this.flpButtons.Margin = new System.Windows.Forms.Padding(0);
        this.flpButtons.Name = "flpButtons";
        this.flpButtons.Size = new System.Drawing.Size(1179, 29);
        this.flpButtons.TabIndex = 2;

        this.sbZahlung.AutoSize = true;
        this.sbZahlung.ContextMenuStrip = this.cmsZahlung;
        this.sbZahlung.Location = new System.Drawing.Point(3, 3);
        this.sbZahlung.Name = "sbZahlung";
        this.sbZahlung.Size = new System.Drawing.Size(74, 23);
        this.sbZahlung.SplitMenuStrip = this.cmsZahlung;
        this.sbZahlung.TabIndex = 0;
        this.sbZahlung.Text = "Zahlung";
        this.sbZahlung.UseVisualStyleBackColor = true;

        this.cmsZahlung.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.tsmiZahlungAuftragOeffnen,
        this.tsmiZahlungRechnungOeffnen});
        this.cmsZahlung.Name = "cmsZahlung";
        this.cmsZahlung.Size = new System.Drawing.Size(176, 48);

        this.tsmiZahlungAuftragOeffnen.Name = "tsmiZahlungAuftragOeffnen";
        this.tsmiZahlungAuftragOeffnen.Size = new System.Drawing.Size(175, 22);
        this.tsmiZahlungAuftragOeffnen.Text = "&Auftrag öffnen…";

        this.tsmiZahlungRechnungOeffnen.Name = "tsmiZahlungRechnungOeffnen";
        this.tsmiZahlungRechnungOeffnen.Size = new System.Drawing.Size(175, 22);
        this.tsmiZahlungRechnungOeffnen.Text = "&Rechnung öffnen…";

        this.lvZahlungen.AllowRearrangingDragAndDrop = false;
        this.lvZahlungen.AllowSerialization = true;
        this.lvZahlungen.AutoSelectAddedItem = true;
        this.lvZahlungen.AutoSelectFirstItem = true;
        this.lvZahlungen.AutoSelectNextItemAfterRemoval = true;
        this.lvZahlungen.AutoSize = true;
        this.lvZahlungen.CheckBoxes = false;
        this.lvZahlungen.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
        this.tlpMain.SetColumnSpan(this.lvZahlungen, 2);
        this.lvZahlungen.ContextMenuStrip = this.cmsZahlung;
        this.lvZahlungen.DataMember = "";
        this.lvZahlungen.DataSource = null;
        this.lvZahlungen.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lvZahlungen.EditCommand = null;
        this.lvZahlungen.EmptyListMessage = "Keine Einträge vorhanden.";
        this.lvZahlungen.Filter = null;
        this.lvZahlungen.InfoText = null;
        this.lvZahlungen.IsLoading = false;
        this.lvZahlungen.Location = new System.Drawing.Point(3, 59);
        this.lvZahlungen.MultiSelect = true;
        this.lvZahlungen.Name = "lvZahlungen";
        this.lvZahlungen.RemoveCommand = null;
        this.lvZahlungen.SelectedItem = null;
        this.lvZahlungen.Size = new System.Drawing.Size(1210, 798);
        this.lvZahlungen.TabIndex = 1;

        this.lblStatus.AutoSize = true;
        this.lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblStatus.Location = new System.Drawing.Point(1179, 860);
        this.lblStatus.Margin = new System.Windows.Forms.Padding(0);
        this.lblStatus.Name = "lblStatus";
        this.lblStatus.Size = new System.Drawing.Size(37, 29);
        this.lblStatus.TabIndex = 3;
        this.lblStatus.Text = "Status";
        this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.tlpMain);
        this.Name = "ZahlungslisteControl";
        this.Size = new System.Drawing.Size(1216, 889);
        this.tlpMain.ResumeLayout(false);
        this.tlpMain.PerformLayout();
        this.flpButtons.ResumeLayout(false);
        this.flpButtons.PerformLayout();
        this.cmsZahlung.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion
}
